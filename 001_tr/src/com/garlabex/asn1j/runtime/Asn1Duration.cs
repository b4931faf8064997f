/*
 * Holds an ASN.1 duration as a character string with tag number 34. BER methods pass DurationTag
 * to the base class or output stream, while PER coding goes through Asn1PerTime's duration
 * routines. The static constructor sets DurationTag before any instance is created or static
 * member is used, so every encode and decode sees it.
 */
using System;
namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1Duration : Asn18BitCharString
	{
		internal static Asn1Tag DurationTag;
		
		public static Asn1Tag TAG
		{
			get
			{
				return DurationTag;
			}
		}
		
		public override void  encode(Asn1PerEncodeBuffer apeb)
		{
			Asn1PerTime.encodeDuration(apeb, value, false);
		}
		
		public Asn1Duration() : base(34)
		{
		}
		
		public Asn1Duration(System.String str) : base(str, 34)
		{
		}
		
		public override void  decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			decode(abdb, b, i, DurationTag);
		}
		
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			return encode(abeb, b, DurationTag);
		}
		
		public override void  encode(Asn1BerOutputStream abos, bool b)
		{
			abos.encodeCharString(value, b, DurationTag);
		}
		
		public override void  decode(Asn1PerDecodeBuffer apdb)
		{
			value = Asn1PerTime.decodeDuration(apdb, false);
		}
		
		public override void  encode(Asn1PerOutputStream apos)
		{
			encode(apos.encodeBuffer);
			// Encoding first writes into the stream's own buffer, and this call then flushes the
			// bytes completed by that write.
			apos.FlushCompleteBytes(false);
		}
		
		static Asn1Duration()
		{
			// Tag number 34 matches the value passed to both base constructors.
			DurationTag = new Asn1Tag((short) 0, (short) 0, 34);
		}
		
		protected Asn1Duration(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
