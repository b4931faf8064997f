/*
 * DigestInfo holds a digest algorithm identifier and an octet-string digest, and converts them to
 * and from BER through the asn1j runtime. decode reads the algorithm and then the digest from a
 * buffer, failing if either is absent or if an extra element with one of their tags follows.
 * encode writes the digest before the algorithm, and can add an outer tag and length. The static
 * table A supplies the labels used in missing-field errors and in print, and the static
 * constructor also passes CmsConstants.ConstantBytes to Asn1Type.setKey once, when the class is
 * loaded.
 */
using System;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[global::System.Serializable]
	public class DigestInfo : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier digestAlgorithm;
		public global::com.garlabex.asn1j.runtime.Asn1OctetString digest;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;

		static DigestInfo()
		{
			// Entries are decoded once here: A[0] labels digestAlgorithm and A[1] labels digest,
			// in both the exceptions and print, and A[2] follows the variable name on print's
			// first line.
			A = new string[]
			{
				Decrypt(""),
				Decrypt("G\u0017\u000C%\u0001W"),
				Decrypt("\u0003\u0005")
			};
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(CmsConstants.ConstantBytes);
		}

		/// <summary>
		/// XORs each char with one of five fixed values, chosen by index mod 5; for example, index
		/// 7 gives 7 % 5 = 2, so key 107. The result is interned.
		/// </summary>
		private static string Decrypt(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 35;
						break;
					case 1:
						key = 126;
						break;
					case 2:
						key = 107;
						break;
					case 3:
						key = 64;
						break;
					default:
						key = 114;
						break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DigestInfo(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier digestAlgorithm_, byte[] digest_)
		{
			digestAlgorithm = digestAlgorithm_;
			// Wraps the raw bytes, so the caller passes a plain array rather than an
			// Asn1OctetString.
			digest = new global::com.garlabex.asn1j.runtime.Asn1OctetString(digest_);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DigestInfo()
		{
			init();
		}

		/// <summary>
		/// decode calls this first, so a reused instance keeps no fields from an earlier decode.
		/// </summary>
		public virtual void init()
		{
			digestAlgorithm = null;
			digest = null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DigestInfo(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier digestAlgorithm_, global::com.garlabex.asn1j.runtime.Asn1OctetString digest_)
		{
			digestAlgorithm = digestAlgorithm_;
			digest = digest_;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the outer tag is matched here and its length is used. When not, the
			// caller's implicitLength bounds the contents.
			int num3 = @explicit
				? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl)
				: implicitLength;
			init();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, num3);
			global::com.garlabex.asn1j.runtime.IntHolder intHolder = new global::com.garlabex.asn1j.runtime.IntHolder();
			// Expects a universal, constructed tag 16 (SEQUENCE). The matched length goes into
			// intHolder, which the nested decode then uses.
			if (asn1BerDecodeContext.matchElemTag((short)0, (short)32, 16, intHolder, false))
			{
				digestAlgorithm = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				digestAlgorithm.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[0]);
			}
			// Expects a universal, primitive tag 4 (OCTET STRING).
			if (asn1BerDecodeContext.matchElemTag((short)0, (short)0, 4, intHolder, false))
			{
				digest = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
				digest.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[1]);
			}
			// If elements remain and the next one repeats either field's tag, the sequence is out
			// of order and decoding fails. A remaining element with any other tag is not rejected
			// here.
			if (!asn1BerDecodeContext.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals((short)0, (short)32, 16) || asn1Tag.equals((short)0, (short)0, 4))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
			// When the outer matchTag returned -9999, one more matchTag against azk is done to
			// consume the closing element.
			if (@explicit && num3 == -9999)
			{
				global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azk);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields are written in the reverse of their decode order. The outer tag and length
			// come after them and need their total size num2, which fits a buffer that is filled
			// from the end.
			int num2 = 0;
			if (digest != null)
			{
				num2 += digest.encode(buffer, true);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[1]);
			}
			if (digestAlgorithm != null)
			{
				num2 += digestAlgorithm.encode(buffer, true);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[0]);
			}
			if (@explicit)
			{
				// num2 already counts the contents, so the tag and length bytes are added on top
				// of it.
				num2 += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, num2);
			}
			return num2;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			// Children print one level deeper, and absent fields are skipped without error.
			indent(_out, _level);
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(A[2]).toString());
			if (digestAlgorithm != null)
			{
				digestAlgorithm.print(_out, A[0], _level + 1);
			}
			if (digest != null)
			{
				digest.print(_out, A[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
	}
}
