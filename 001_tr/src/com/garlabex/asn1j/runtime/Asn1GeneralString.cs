/*
 * Represents the ASN.1 GeneralString type (universal tag 27). The BER decode and encode overloads
 * hand the work to the variable-width character string base and pass the one shared tag, which the
 * static constructor creates.
 */
using System;
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1GeneralString:Asn1VarWidthCharString
	{
		internal static Asn1Tag GeneralStringTag;

		public static void EnsureInitialized()
		{
		}

		public Asn1GeneralString():base((short)27)
		{
		}

		public Asn1GeneralString(string str):base(str, (short)27)
		{
		}

		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			decode(abdb, b, i, GeneralStringTag);
		}

		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			return encode(abeb, b, GeneralStringTag);
		}

		public override void encode(Asn1BerOutputStream abos, bool b)
		{
			abos.encodeCharString(value, b, GeneralStringTag);
		}

		/// <summary>
		/// The base class statics are set up before the tag object is built, so both are ready
		/// before any instance or the TAG property is used.
		/// </summary>
		static Asn1GeneralString()
		{
			Asn1VarWidthCharString.InitVarWidthStatics();
			Asn1GeneralString.GeneralStringTag = new Asn1Tag(0, 0, 27);
		}

		protected Asn1GeneralString(SerializationInfo info, StreamingContext context):
			base(info, context)
		{
		}

		public static Asn1Tag TAG
		{
			get
			{
				return GeneralStringTag;
			}
		}
	}
}
