using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	/// <summary>
	/// digestedObjectType of ObjectDigestInfo ::= ENUMERATED { publicKey (0), publicKeyCert (1),
	/// otherObjectTypes (2) } (RFC 5755 4.2.3). One shared instance per value; valueOf rejects others.
	/// </summary>
	[Serializable]
	public class ObjectDigestInfo_digestedObjectType : Asn1Enumerated
	{
		public class Decoder : java.lang.Object, Asn1BerDecoder
		{
			public virtual Asn1Type decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
			{
				return valueOf(buffer.decodeEnumValue(@explicit, implicitLength));
			}
		}

		private const long serialVersionUID = 55L;

		public const int _PUBLICKEY = 0;
		public const int _PUBLICKEYCERT = 1;
		public const int _OTHEROBJECTTYPES = 2;

		private static readonly ObjectDigestInfo_digestedObjectType PublicKeyValue = new ObjectDigestInfo_digestedObjectType(_PUBLICKEY);
		private static readonly ObjectDigestInfo_digestedObjectType PublicKeyCertValue = new ObjectDigestInfo_digestedObjectType(_PUBLICKEYCERT);
		private static readonly ObjectDigestInfo_digestedObjectType OtherObjectTypesValue = new ObjectDigestInfo_digestedObjectType(_OTHEROBJECTTYPES);
		private static readonly Decoder DecoderInstance = new Decoder();

		public static Decoder DECODER
		{
			get { return DecoderInstance; }
		}

		public static ObjectDigestInfo_digestedObjectType publicKey()
		{
			return PublicKeyValue;
		}

		public static ObjectDigestInfo_digestedObjectType publicKeyCert()
		{
			return PublicKeyCertValue;
		}

		public static ObjectDigestInfo_digestedObjectType otherObjectTypes()
		{
			return OtherObjectTypesValue;
		}

		public static ObjectDigestInfo_digestedObjectType valueOf(int _value)
		{
			switch (_value)
			{
				case _PUBLICKEY:
					return PublicKeyValue;
				case _PUBLICKEYCERT:
					return PublicKeyCertValue;
				case _OTHEROBJECTTYPES:
					return OtherObjectTypesValue;
				default:
					throw new Asn1InvalidEnumException((long)_value);
			}
		}

		public override int getValue()
		{
			return value;
		}

		public override string toString()
		{
			switch (value)
			{
				case _PUBLICKEY:
					return "publicKey";
				case _PUBLICKEYCERT:
					return "publicKeyCert";
				case _OTHEROBJECTTYPES:
					return "otherObjectTypes";
				default:
					return "UNDEFINED";
			}
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + " = " + toString());
		}

		protected internal ObjectDigestInfo_digestedObjectType(int value_) : base(value_)
		{
		}

		static ObjectDigestInfo_digestedObjectType()
		{
			Asn1Type.setKey(AttrCertByteData.PayloadBytes);
		}

		[HideFromJava]
		protected ObjectDigestInfo_digestedObjectType(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
