/*
 * Holds an OID-IRI character value and encodes and decodes it through the UTF-8 string routines,
 * using its own tag only when explicit tagging is asked for. Every encoder first strips whitespace
 * from the value, so the encoded text can differ from the stored string, while decoders store the
 * text they read unchanged. The PER stream encoders write into the stream's encode buffer and then
 * flush what is complete.
 */
using System;
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1OID_IRI : Asn1CharString
	{
		internal static Asn1Tag DefaultTag;

		public static Asn1Tag TAG
		{
			get
			{
				return DefaultTag;
			}
		}

		/// <summary>
		/// The base class static state is touched before the default tag is built, so the base is
		/// set up first.
		/// </summary>
		static Asn1OID_IRI()
		{
			Asn1CharString.TouchStaticState();
			// The last argument is the same 35 that getTagNumber returns and the constructors pass
			// to the base.
			DefaultTag = new Asn1Tag(0, 0, 35);
		}

		public static void InitializeStatics()
		{
		}

		protected internal virtual Asn1Tag getTag()
		{
			return DefaultTag;
		}

		protected internal virtual short getTagNumber()
		{
			return 35;
		}

		public override void encode(Asn1PerEncodeBuffer apeb)
		{
			string text = value;
			// Whitespace is removed on every encode path, so an encode then decode cycle can
			// return a shorter string than was set.
			text = Asn1Util.stripWhitespace(text);
			Asn1UTF8String.encode(apeb, text);
		}

		public virtual void encode(Asn1PerEncodeBuffer apeb, long lb, long ub)
		{
			string text = value;
			text = Asn1Util.stripWhitespace(text);
			Asn1UTF8String.encode(apeb, text);
		}

		public Asn1OID_IRI()
			: base((short)35)
		{
		}

		public Asn1OID_IRI(string v)
			: base(v, (short)35)
		{
		}

		protected Asn1OID_IRI(short typeCode)
			: base(typeCode)
		{
		}

		protected Asn1OID_IRI(string v, short typeCode)
			: base(v, typeCode)
		{
		}

		public override void decode(Asn1BerDecodeBuffer bdb, bool explicitTagging, int explicitLength)
		{
			// Because getTag is virtual, a subclass that overrides it changes which tag an
			// explicit decode expects.
			Asn1Tag tag = (explicitTagging ? getTag() : null);
			value = Asn1UTF8String.decode(bdb, tag, explicitLength);
		}

		public override int encode(Asn1BerEncodeBuffer beb, bool explicitTagging)
		{
			string text = value;
			text = Asn1Util.stripWhitespace(text);
			Asn1Tag tag = (explicitTagging ? getTag() : null);
			return Asn1UTF8String.encode(beb, tag, text);
		}

		public override void decode(Asn1PerDecodeBuffer bdb)
		{
			value = Asn1UTF8String.decodeUTF8(bdb);
			// Records this type's number in the buffer after the value is read, so the buffer
			// reflects the last decoded type.
			bdb.setTypeCode(getTagNumber());
		}

		public virtual void decode(Asn1PerDecodeBuffer bdb, long lb, long ub)
		{
			value = Asn1UTF8String.decodeUTF8(bdb);
			bdb.setTypeCode(getTagNumber());
		}

		public override void encode(Asn1BerOutputStream bos, bool explicitTagging)
		{
			string text = value;
			text = Asn1Util.stripWhitespace(text);
			Asn1Tag tag = (explicitTagging ? getTag() : null);
			Asn1UTF8String.encode(bos, tag, text);
		}

		public override void encode(Asn1PerOutputStream pos)
		{
			encode(pos.encodeBuffer);
			// Moves the complete bytes written so far out to the stream once the value is in the
			// buffer.
			pos.FlushCompleteBytes(false);
		}

		public virtual void encode(Asn1PerOutputStream pos, long lb, long ub)
		{
			encode(pos.encodeBuffer, lb, ub);
			pos.FlushCompleteBytes(false);
		}

		protected Asn1OID_IRI(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
