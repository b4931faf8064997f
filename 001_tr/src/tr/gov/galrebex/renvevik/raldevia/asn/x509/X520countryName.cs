/*
 * A printable-string ASN.1 value that must have a length of exactly 2. Both decode and encode
 * check this and throw Asn1ConsVioException, carrying a name built once by the static constructor,
 * when the check fails.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable]
	public class X520countryName : Asn1PrintableString
	{
		private const long serialVersionUID = 55;
		private static string constraintName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public X520countryName()
		{
		}

		static X520countryName()
		{
			Asn1PrintableString.InitializeStatics();
			// Each character is XORed with the mask for its position, and the result is interned
			// as the constraint name.
			char[] chars = "\u0002C9e=\u000BA9ApL".ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				chars[index] = (char)(chars[index] ^ MaskAt(index));
			}
			constraintName = string.Intern(new string(chars));
			Asn1Type.setKey(EncodingKeys.meq);
		}

		/// <summary>
		/// The mask repeats every five positions; index 7 gives 7 % 5 = 2, so mask 77.
		/// </summary>
		private static int MaskAt(int index)
		{
			switch (index % 5)
			{
				case 0:
					return 101;
				case 1:
					return 38;
				case 2:
					return 77;
				case 3:
					return 41;
				default:
					return 88;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public X520countryName(string value_) : base(value_)
		{
		}

		[HideFromJava]
		protected X520countryName(global::System.Runtime.Serialization.SerializationInfo @__info, global::System.Runtime.Serialization.StreamingContext @__context) : base(@__info, @__context)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer @buffer, bool @explicit, int @implicitLength)
		{
			// The check runs after the base decode, so getLength reflects the value just read; a
			// length of 3 throws.
			base.decode(@buffer, @explicit, @implicitLength);
			if (this.getLength() != 2)
			{
				string name = constraintName;
				long length = this.getLength();
				throw new Asn1ConsVioException(name, length);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer @buffer, bool @explicit)
		{
			// The check runs before the base encode, so nothing is written to the buffer when the
			// length is not 2.
			if (this.getLength() != 2)
			{
				string name = constraintName;
				long length = this.getLength();
				throw new Asn1ConsVioException(name, length);
			}
			int encodedLength = base.encode(@buffer, @explicit);
			return encodedLength;
		}
	}
}
