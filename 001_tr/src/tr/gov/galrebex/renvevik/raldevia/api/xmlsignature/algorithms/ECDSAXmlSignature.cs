/*
 * Converts ECDSA signatures between the DER encoding used by the underlying signer and verifier
 * and the fixed-width r-then-s byte layout carried in XML signature values. sign takes DER from
 * mSigner and turns it into raw form with derToRaw. verify turns the raw value back into DER with
 * rawToDer before passing it to mVerifier. The nested subclasses only choose the hash variant
 * passed to the base constructor. Message texts come from a static table built when the class is
 * first used.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using JavaSystem = java.lang.System;
using SignatureAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg;
using StringBuilder = java.lang.StringBuilder;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.algorithms
{
	public class ECDSAXmlSignature : BaseXmlSignatureAlgorithm
	{
		/// <summary>
		/// Each nested subclass hands one fixed SignatureAlg to the base constructor, so the hash
		/// variant is chosen by the type alone.
		/// </summary>
		public class ECDSAwithSHA1 : ECDSAXmlSignature
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ECDSAwithSHA1()
				: base(SignatureAlg.ECDSA_SHA1)
			{
			}
		}

		public class ECDSAwithSHA256 : ECDSAXmlSignature
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ECDSAwithSHA256()
				: base(SignatureAlg.ECDSA_SHA256)
			{
			}
		}

		public class ECDSAwithSHA384 : ECDSAXmlSignature
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ECDSAwithSHA384()
				: base(SignatureAlg.ECDSA_SHA384)
			{
			}
		}

		public class ECDSAwithSHA512 : ECDSAXmlSignature
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ECDSAwithSHA512()
				: base(SignatureAlg.ECDSA_SHA512)
			{
			}
		}

		/// <summary>
		/// The static constructor fills this table, and the methods below read it at fixed indices,
		/// so the order of its entries must stay as it is.
		/// </summary>
		private static readonly string[] Strings;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		private byte[] derToRaw(byte[] c)
		{
			// Lengths are read as signed single bytes, so only DER short-form lengths up to 127
			// are handled.
			int rLength = (sbyte)c[3];
			int rTrimmed = rLength;
			while (rTrimmed > 0 && c[4 + rLength - rTrimmed] == 0)
			{
				rTrimmed--;
			}
			int sLength = (sbyte)c[5 + rLength];
			int sTrimmed = sLength;
			while (sTrimmed > 0 && c[6 + rLength + sLength - sTrimmed] == 0)
			{
				sTrimmed--;
			}
			// Each trimmed integer length is rounded up to a multiple of 8 and the larger one is
			// kept. For example, r of 33 bytes with a 0x00 pad trims to 32, s of 31 bytes gives
			// 32, so the output is 64 bytes.
			int num = (rTrimmed + 7) / 8 * 8;
			int num2 = (sTrimmed + 7) / 8 * 8;
			if (num2 > num)
			{
				num = num2;
			}
			// This checks for a SEQUENCE tag (0x30) whose length covers the rest of the input,
			// INTEGER tags (2) for both values, and a width of at least 24 bytes.
			if (c[0] != 48
				|| (sbyte)c[1] != c.Length - 2
				|| c[2] != 2
				|| num < 24
				|| c[4 + rLength] != 2)
			{
				throw new XMLSignatureException(Strings[4], new object[]
				{
					Strings[2],
					new StringBuilder().append(Strings[1]).append(I18n.translate(Strings[3], new object[0])).toString()
				});
			}
			byte[] array = new byte[2 * num];
			// r and s are right-aligned in their halves, so any shorter value is left-padded with
			// zeros.
			JavaSystem.arraycopy(c, 4 + rLength - rTrimmed, array, num - rTrimmed, rTrimmed);
			JavaSystem.arraycopy(c, 6 + rLength + sLength - sTrimmed, array, 2 * num - sTrimmed, sTrimmed);
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		private byte[] rawToDer(byte[] c)
		{
			if (c.Length < 48)
			{
				throw new XMLSignatureException(Strings[4], new object[]
				{
					Strings[5],
					new StringBuilder().append(Strings[1]).append(I18n.translate(Strings[3], new object[0])).toString()
				});
			}
			// Input is split into equal halves for r and s. Leading zero bytes are dropped from
			// each.
			int num = c.Length / 2;
			int i = num;
			while (i > 0 && c[num - i] == 0)
			{
				i--;
			}
			int rLength = i;
			// DER integers are signed, so a value whose top bit is set gets one extra byte. The
			// array starts zeroed, which leaves that extra byte as the 0x00 pad.
			if ((sbyte)c[num - i] < 0)
			{
				rLength++;
			}
			int j = num;
			while (j > 0 && c[2 * num - j] == 0)
			{
				j--;
			}
			int sLength = j;
			if ((sbyte)c[2 * num - j] < 0)
			{
				sLength++;
			}
			byte[] array = new byte[6 + rLength + sLength];
			array[0] = 48;
			array[1] = (byte)(4 + rLength + sLength);
			array[2] = 2;
			array[3] = (byte)rLength;
			JavaSystem.arraycopy(c, num - i, array, 4 + rLength - i, i);
			array[4 + rLength] = 2;
			array[5 + rLength] = (byte)sLength;
			JavaSystem.arraycopy(c, 2 * num - j, array, 6 + rLength + sLength - j, j);
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ECDSAXmlSignature(SignatureAlg aSignatureAlg)
			: base(aSignatureAlg)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override byte[] sign()
		{
			try
			{
				byte[] abyte = mSigner.sign(null);
				return derToRaw(abyte);
			}
			catch (CryptoException x)
			{
				throw new XMLSignatureException(x, Strings[6]);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override bool verify(byte[] aSignatureValue)
		{
			// Any failure here is wrapped in XMLSignatureException, including one thrown by
			// rawToDer for input under 48 bytes.
			try
			{
				byte[] aSignature = rawToDer(aSignatureValue);
				return mVerifier.verifySignature(aSignature);
			}
			catch (Exception x)
			{
				throw new XMLSignatureException(x, Strings[0]);
			}
		}

		/// <summary>
		/// Each character is XORed with a key that repeats every five positions, and the result is
		/// interned.
		/// </summary>
		private static string decode(string value)
		{
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 104;
						break;
					case 1:
						key = 44;
						break;
					case 2:
						key = 35;
						break;
					case 3:
						key = 16;
						break;
					default:
						key = 4;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static ECDSAXmlSignature()
		{
			int num = 0;
			string[] array = new string[7];
			array[num++] = decode("\r^Q\u007Fv\u001B\u0002Uuv\u0001JZ");
			array[num++] = decode("-ogCEH");
			array[num++] = decode(")\u007Fm>5");
			array[num++] = decode("\u001BED~e\u001CYQu");
			array[num++] = decode("\u000BCQu*\u0001BUqh\u0001H\rvk\u001AABdK\u000E");
			array[num++] = decode("0aoTW!k");
			array[num] = decode("");
			Strings = array;
		}
	}
}
