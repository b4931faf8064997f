/*
 * Models a PrintableString whose length must be 1 to 16 characters. The check runs after BER
 * decoding and before BER encoding. A violation throws Asn1ConsVioException with message text A
 * and the offending length. The static constructor prepares the base type's statics and builds A
 * once.
 */
using System;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable()]
	public class PDSName : Asn1PrintableString
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Message text for every length violation; set only in the static constructor.
		/// </summary>
		private static readonly string A;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void TriggerStaticInit()
		{
		}

		static PDSName()
		{
			// Base statics are initialized first, before A is built and the key is set.
			Asn1PrintableString.InitializeStatics();
			A = Deobfuscate("!9}%\x000e(;}\x0001Co");
			Asn1Type.setKey(EncodingKeys.meq);
		}

		/// <summary>
		/// XORs each character with one of five fixed masks chosen by index modulo 5, so the
		/// pattern repeats every five characters, then interns the result; for example, index 7
		/// gives 7 % 5 = 2, mask 9.
		/// </summary>
		private static string Deobfuscate(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 70;
						break;
					case 1:
						mask = 92;
						break;
					case 2:
						mask = 9;
						break;
					case 3:
						mask = 105;
						break;
					default:
						mask = 107;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The base decode runs first so getLength reflects the decoded value; a bad length
			// throws only after the buffer has been read.
			base.decode(buffer, @explicit, implicitLength);
			if (getLength() < 1 || getLength() > 16)
			{
				throw new Asn1ConsVioException(A, getLength());
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Checked before anything is written, so lengths 0 or 17 throw with nothing encoded,
			// while 16 passes.
			if (getLength() < 1 || getLength() > 16)
			{
				throw new Asn1ConsVioException(A, getLength());
			}
			return base.encode(buffer, @explicit);
		}

		/// <summary>
		/// Serialization constructor that only defers to the base.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected PDSName(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
			base(info, context)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PDSName()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PDSName(string value_) :
			base(value_)
		{
		}
	}
}
