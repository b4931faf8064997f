/*
 * Prepares input for an RSA signing operation on a PKCS#11 token. getMechanism maps the configured
 * signing algorithm and the token's mechanism list to a CK_MECHANISM code. getSignatureInput then
 * uses that code either to pass the message through unchanged or to hash it and prepend a fixed
 * per-digest prefix. The static constructor fills the prefix tables and the message strings before
 * any instance is used. The signing algorithm and mechanism list are fixed at construction;
 * SetSigningMode only records a flag.
 */
using System;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using java.lang;
using java.security;
using sun.security.pkcs11.wrapper;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme
{
	public class RsaSignatureScheme : java.lang.Object, ISignatureScheme
	{
		internal string SigningAlgorithm;

		internal long[] MechanismList;

		internal bool IsSigning;

		private static byte[] Sha1DigestInfoPrefix;

		private static byte[] Sha256DigestInfoPrefix;

		private static byte[] Sha384DigestInfoPrefix;

		private static byte[] Sha512DigestInfoPrefix;

		private static string[] Messages;

		/// <summary>
		/// Linear scan in which a null list contains nothing, so getMechanism treats a missing
		/// mechanism list as supporting no mechanism.
		/// </summary>
		public static bool ContainsMechanism(long aElement, long[] aList)
		{
			if (aList == null)
			{
				return false;
			}
			for (int i = 0; i < aList.Length; i++)
			{
				if (aList[i] == aElement)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The checks run in order. For pbn, pbp, pbq, pbr and pbk, code 1 wins whenever the list
		/// holds it, so pbn falls back to 6 only when 1 is absent. pbl yields 3 without consulting
		/// the list. Every other combination throws SmartCardException.
		/// </summary>
		public virtual CK_MECHANISM getMechanism()
		{
			CK_MECHANISM mechanism = new CK_MECHANISM();
			if (SigningAlgorithm.Equals(Algorithms.pbl))
			{
				mechanism.mechanism = 3L;
				return mechanism;
			}
			if (SigningAlgorithm.Equals(Algorithms.pbn) || SigningAlgorithm.Equals(Algorithms.pbp) || SigningAlgorithm.Equals(Algorithms.pbq) || SigningAlgorithm.Equals(Algorithms.pbr) || SigningAlgorithm.Equals(Algorithms.pbk))
			{
				if (ContainsMechanism(1L, MechanismList))
				{
					mechanism.mechanism = 1L;
					return mechanism;
				}
			}
			if (SigningAlgorithm.Equals(Algorithms.pbn) && ContainsMechanism(6L, MechanismList))
			{
				mechanism.mechanism = 6L;
				return mechanism;
			}
			if (SigningAlgorithm.Equals(Algorithms.pbm) && ContainsMechanism(4L, MechanismList))
			{
				mechanism.mechanism = 4L;
				return mechanism;
			}
			throw new SmartCardException(Messages[1]);
		}

		/// <summary>
		/// Returns the shared static array rather than a fresh one, so callers must not modify it.
		/// The SHA-512 check compares the upper-cased name, while the other checks compare the name
		/// as given.
		/// </summary>
		private byte[] GetDigestInfoPrefix(string aDigestAlgorithm)
		{
			if (aDigestAlgorithm.Equals(Algorithms.DIGEST_SHA1))
			{
				return Sha1DigestInfoPrefix;
			}
			if (aDigestAlgorithm.Equals(Algorithms.DIGEST_SHA256))
			{
				return Sha256DigestInfoPrefix;
			}
			if (aDigestAlgorithm.Equals(Algorithms.DIGEST_SHA384))
			{
				return Sha384DigestInfoPrefix;
			}
			if (aDigestAlgorithm.ToUpper().Equals(Algorithms.DIGEST_SHA512))
			{
				return Sha512DigestInfoPrefix;
			}
			string aMessage = new StringBuilder().append(aDigestAlgorithm).append(Messages[0]).toString();
			throw new NoSuchAlgorithmException(aMessage);
		}

		public RsaSignatureScheme(string aSigningAlg, long[] aMechanismList)
		{
			SigningAlgorithm = aSigningAlg;
			MechanismList = aMechanismList;
		}

		/// <summary>
		/// Because this calls getMechanism first, it throws the same SmartCardException when no
		/// mechanism fits.
		/// </summary>
		public virtual byte[] getSignatureInput(byte[] aMessage)
		{
			CK_MECHANISM mechanism = getMechanism();
			if (mechanism.mechanism == 6L || mechanism.mechanism == 4L)
			{
				return aMessage;
			}
			if (mechanism.mechanism == 1L)
			{
				// Under code 1, pbk and pbl are returned unhashed, like the other pass-through
				// cases.
				if (SigningAlgorithm.Equals(Algorithms.pbk) || SigningAlgorithm.Equals(Algorithms.pbl))
				{
					return aMessage;
				}
				string digestAlgorithm = null;
				MessageDigest messageDigest;
				byte[] prefix;
				// A digest name unknown to the provider or to GetDigestInfoPrefix becomes a
				// SmartCardException that includes that name, which is still null if the lookup
				// itself failed. A RALDEVIAException is wrapped with Messages[2].
				try
				{
					digestAlgorithm = Algorithms.getDigestAlgOfSignatureAlg(SigningAlgorithm);
					messageDigest = MessageDigest.getInstance(digestAlgorithm);
					prefix = GetDigestInfoPrefix(digestAlgorithm);
				}
				catch (NoSuchAlgorithmException)
				{
					string aExceptionMessage = new StringBuilder().append(digestAlgorithm).append(Messages[3]).toString();
					throw new SmartCardException(aExceptionMessage);
				}
				catch (RALDEVIAException rootException)
				{
					throw new SmartCardException(Messages[2], rootException);
				}
				messageDigest.update(aMessage);
				byte[] digest = messageDigest.digest();
				// The output is the prefix followed by the digest. For SHA-256, the 19-byte prefix
				// plus the 32-byte digest gives 51 bytes.
				byte[] result = new byte[prefix.Length + digest.Length];
				Array.Copy(prefix, 0, result, 0, prefix.Length);
				Array.Copy(digest, 0, result, prefix.Length, digest.Length);
				return result;
			}
			if (mechanism.mechanism == 3L)
			{
				return aMessage;
			}
			return null;
		}

		public virtual void SetSigningMode(bool aIsSigning)
		{
			IsSigning = aIsSigning;
		}

		/// <summary>
		/// Each character is XORed with a key that cycles through 72, 77, 47, 88 and 52 by position
		/// mod 5. The result is interned, so equal decoded strings share one instance.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 72;
					break;
				case 1:
					key = 77;
					break;
				case 2:
					key = 47;
					break;
				case 3:
					key = 88;
					break;
				default:
					key = 52;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static RsaSignatureScheme()
		{
			// Callers pick entries by position 0 to 3, so the order of this array must be kept.
			Messages = new string[]
			{
				Decode("h\u0018A\u0013Z':AxP!*J+@h,C?[:$[0Y"),
				Decode("\u0005(L0U&$\\5\u0014!>\u000F6[<m\\-D8\"],Q,c"),
				Decode("\u001D#d6[?#\u000F\u001C]/(\\,\u0014\t!H7F!9G5"),
				Decode("h,C?[:$[0Yh$\\xZ'9\u000F+A8=@*@-)")
			};
			// getSignatureInput copies these arrays verbatim in front of the digest, so each
			// array's length adds directly to the output size.
			Sha1DigestInfoPrefix = new byte[] { 48, 33, 48, 9, 6, 5, 43, 14, 3, 2, 26, 5, 0, 4, 20 };
			Sha256DigestInfoPrefix = new byte[] { 48, 49, 48, 13, 6, 9, 96, 134, 72, 1, 101, 3, 4, 2, 1, 5, 0, 4, 32 };
			Sha384DigestInfoPrefix = new byte[] { 48, 65, 48, 13, 6, 9, 96, 134, 72, 1, 101, 3, 4, 2, 2, 5, 0, 4, 48 };
			Sha512DigestInfoPrefix = new byte[] { 48, 81, 48, 13, 6, 9, 96, 134, 72, 1, 101, 3, 4, 2, 3, 5, 0, 4, 64 };
		}
	}
}
