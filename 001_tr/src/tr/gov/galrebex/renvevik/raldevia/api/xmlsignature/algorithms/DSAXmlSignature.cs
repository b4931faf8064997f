/*
 * Adapts a generic signature algorithm to the DSA value format that XML signatures use. That
 * format is 40 bytes: r and s, each as a 20-byte big-endian integer. The sign method converts the
 * DER SEQUENCE{INTEGER r, INTEGER s} produced by the base class into this raw form. The verify
 * method rebuilds DER from a raw value before handing it to the base class. The nested DSAWithSHA1
 * subclass fixes the concrete algorithm.
 */
using IKVM.Attributes;
using System;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;


namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.algorithms
{
	public class DSAXmlSignature : BaseXmlSignatureAlgorithm
	{
		/// <summary>
		/// Exception message parts, decoded once by Unmask in the static constructor.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] texts;

		/// <summary>
		/// Has an empty body; calling it only forces the static constructor to run, so texts is
		/// filled before use.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void EnsureStaticsInitialized()
		{
		}

		/// <summary>
		/// Finds r and s inside the DER value and right-aligns each of them into its own 20-byte
		/// half of the result, with zeros on the left.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		private byte[] ToRawSignature(byte[] derSignature)
		{
			// The r length byte is read as a signed byte, so lengths above 127 come out negative.
			int rLength = (sbyte)derSignature[3];
			int rSignificant = rLength;
			// Leading zero bytes are not counted. For example, a 21-byte r with a 0x00 sign byte
			// leaves rSignificant at 20, so copying starts at offset 5.
			while (rSignificant > 0 && derSignature[4 + rLength - rSignificant] == 0)
			{
				rSignificant--;
			}

			int sLength = (sbyte)derSignature[5 + rLength];
			int sSignificant = sLength;
			while (sSignificant > 0 && derSignature[6 + rLength + sLength - sSignificant] == 0)
			{
				sSignificant--;
			}

			// Checks the SEQUENCE tag 48, a length byte equal to the total minus 2, INTEGER tags
			// of 2 before r and s, and at most 20 significant bytes for each value.
			if ((sbyte)derSignature[0] != 48
				|| (sbyte)derSignature[1] != derSignature.Length - 2
				|| (sbyte)derSignature[2] != 2
				|| rSignificant > 20
				|| (sbyte)derSignature[4 + rLength] != 2
				|| sSignificant > 20)
			{
				throw new XMLSignatureException(texts[3], new object[]
				{
					texts[2],
					texts[0] + I18n.translate(texts[1], new object[0])
				});
			}

			// A 19-byte r lands at offset 1, which leaves byte 0 as padding.
			byte[] array = new byte[40];
			Array.Copy(derSignature, 4 + rLength - rSignificant, array, 20 - rSignificant, rSignificant);
			Array.Copy(derSignature, 6 + rLength + sLength - sSignificant, array, 40 - sSignificant, sSignificant);
			return array;
		}

		/// <summary>
		/// Turns a 40-byte r||s value back into DER, dropping leading zeros from each half. Any
		/// input whose length is not 40 is rejected.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		private static byte[] ToDerSignature(byte[] rawSignature)
		{
			if (rawSignature.Length != 40)
			{
				throw new XMLSignatureException(texts[3], new object[]
				{
					texts[4],
					texts[5]
				});
			}

			int rSignificant = 20;
			while (rSignificant > 0 && rawSignature[20 - rSignificant] == 0)
			{
				rSignificant--;
			}
			int rLength = rSignificant;
			// If the top bit is set, one extra byte is added, because a DER INTEGER with its high
			// bit set would read as negative. The new array supplies that zero at the front.
			if ((sbyte)rawSignature[20 - rSignificant] < 0)
			{
				rLength++;
			}

			int sSignificant = 20;
			while (sSignificant > 0 && rawSignature[40 - sSignificant] == 0)
			{
				sSignificant--;
			}
			int sLength = sSignificant;
			if ((sbyte)rawSignature[40 - sSignificant] < 0)
			{
				sLength++;
			}

			byte[] array = new byte[6 + rLength + sLength];
			array[0] = 48;
			// At most 4+21+21=46 bytes, so the short one-byte length form is enough.
			array[1] = (byte)(4 + rLength + sLength);
			array[2] = 2;
			array[3] = (byte)rLength;
			Array.Copy(rawSignature, 20 - rSignificant, array, 4 + rLength - rSignificant, rSignificant);
			array[4 + rLength] = 2;
			array[5 + rLength] = (byte)sLength;
			Array.Copy(rawSignature, 40 - sSignificant, array, 6 + rLength + sLength - sSignificant, sSignificant);
			return array;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DSAXmlSignature(SignatureAlg aSignatureAlg) : base(aSignatureAlg)
		{
		}

		/// <summary>
		/// Converts the DER value from the base class into the raw 40-byte form.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		public override byte[] sign()
		{
			byte[] c = base.sign();
			return this.ToRawSignature(c);
		}

		/// <summary>
		/// The base class only checks DER, so the raw value is converted first.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		public override bool verify(byte[] aSignatureValue)
		{
			return base.verify(ToDerSignature(aSignatureValue));
		}

		/// <summary>
		/// XORs each character with a key that repeats every five positions, then interns the
		/// result.
		/// </summary>
		private static string Unmask(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 86;
						break;
					case 1:
						key = 116;
						break;
					case 2:
						key = 111;
						break;
					case 3:
						key = 20;
						break;
					default:
						key = 127;
						break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static DSAXmlSignature()
		{
			texts = new string[]
			{
				Unmask("\u0012'.4"),
				Unmask(""),
				Unmask("\u0017'!:N"),
				Unmask(""),
				Unmask("\u000E9#P,\u001F3"),
				Unmask("")
			};
		}

		/// <summary>
		/// Fixes the algorithm to SignatureAlg.pjt.
		/// </summary>
		public class DSAWithSHA1 : DSAXmlSignature
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static void EnsureSha1StaticsInitialized()
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DSAWithSHA1() : base(SignatureAlg.pjt)
			{
			}

			[HideFromJava]
			static DSAWithSHA1()
			{
				// Makes sure the parent's texts are filled before this subclass is used.
				DSAXmlSignature.EnsureStaticsInitialized();
			}
		}
	}
}
