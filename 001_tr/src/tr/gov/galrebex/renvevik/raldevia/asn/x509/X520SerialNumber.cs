/*
 * Restricts a printable-string ASN.1 value to 1 to 64 characters, checking this after BER decoding
 * and before BER encoding. Either check throws a constraint-violation exception carrying the type
 * name and the offending length. The static constructor builds that type name once for all
 * instances.
 */
using System;
using System.Runtime.Serialization;

using IKVM.Attributes;

using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class X520SerialNumber : Asn1PrintableString
	{
		public X520SerialNumber() : base()
		{
		}

		public X520SerialNumber(string value_) : base(value_)
		{
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The base decode runs first so that getLength reflects the content just read; the
			// bounds check then applies to that decoded text.
			base.decode(buffer, @explicit, implicitLength);
			long length = getLength();
			if (length < 1 || length > 64)
			{
				throw new Asn1ConsVioException(typeName, length);
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			long length = getLength();
			// The check runs before the base encode, so an out-of-range value throws before
			// anything is written. For example, lengths 0 and 65 throw, while 1 and 64 pass.
			if (length < 1 || length > 64)
			{
				throw new Asn1ConsVioException(typeName, length);
			}
			return base.encode(buffer, @explicit);
		}

		private const long serialVersionUID = 55L;

		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
		private static string typeName;

		public static void DoNothing()
		{
		}

		static X520SerialNumber()
		{
			Asn1PrintableString.InitializeStatics();
			char[] chars = "O!j{fF#j_+\u0001".ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				// Each character's XOR key cycles through five values by index modulo 5, so index
				// 5 uses key 40 again.
				switch (i % 5)
				{
					case 0:
						key = 40;
						break;
					case 1:
						key = 68;
						break;
					case 2:
						key = 30;
						break;
					case 3:
						key = 55;
						break;
					default:
						key = 3;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			typeName = string.Intern(new string(chars));
			Asn1Type.setKey(EncodingKeys.meq);
		}

		[HideFromJava]
		protected X520SerialNumber(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
		{
		}
	}
}
