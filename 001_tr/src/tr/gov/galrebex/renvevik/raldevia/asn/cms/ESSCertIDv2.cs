/*
 * Holds one certificate identifier with an optional hash algorithm, a required certificate hash
 * and optional issuer/serial data, and converts it to and from BER. decode reads the three
 * elements in that fixed order. encode writes them back in reverse, so the SEQUENCE header can be
 * added once the content length is known. print writes an indented tree of whichever fields are
 * set. The static constructor fills the string table A, used for field labels and error text, and
 * sets a key on the base type before the class is first used.
 */
using System;

using System.Runtime.CompilerServices;

using IKVM.Attributes;

using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class ESSCertIDv2 : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm;

		public com.garlabex.asn1j.runtime.Asn1OctetString certHash;

		public IssuerSerial issuerSerial;

		static ESSCertIDv2()
		{
			A = new string[4]
			{
				Unscramble("_^g\u0003;]H}"),
				Unscramble("TZf\u001F2P\\z\u0005\u001AHSx"),
				Unscramble(""),
				Unscramble("\u001C@")
			};
			com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.cms.CmsConstants.ConstantBytes);
		}

		/// <summary>
		/// Each char is XORed with a mask picked by its index mod 5, cycling through 60, 59, 21,
		/// 119 and 115. For example, index 7 gives 7 % 5 = 2 and so mask 21. The result is interned
		/// so that equal texts share one instance.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 60;
					break;
				case 1:
					mask = 59;
					break;
				case 2:
					mask = 21;
					break;
				case 3:
					mask = 119;
					break;
				default:
					mask = 115;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// decode calls this first, so an optional element that is absent from the input keeps no
		/// value left over from an earlier decode.
		/// </summary>
		public virtual void init()
		{
			hashAlgorithm = null;
			certHash = null;
			issuerSerial = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ESSCertIDv2()
		{

			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ESSCertIDv2(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm_, com.garlabex.asn1j.runtime.Asn1OctetString certHash_, IssuerSerial issuerSerial_)
		{

			hashAlgorithm = hashAlgorithm_;
			certHash = certHash_;
			issuerSerial = issuerSerial_;
		}

		/// <summary>
		/// hashAlgorithm and issuerSerial stay null, so encode writes only the hash.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ESSCertIDv2(com.garlabex.asn1j.runtime.Asn1OctetString certHash_)
		{

			certHash = certHash_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ESSCertIDv2(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm_, byte[] certHash_, IssuerSerial issuerSerial_)
		{

			hashAlgorithm = hashAlgorithm_;
			certHash = new com.garlabex.asn1j.runtime.Asn1OctetString(certHash_);
			issuerSerial = issuerSerial_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ESSCertIDv2(byte[] certHash_)
		{

			certHash = new com.garlabex.asn1j.runtime.Asn1OctetString(certHash_);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging, the outer SEQUENCE tag is read here and its length is used;
			// otherwise the caller's implicitLength is taken.
			int elemLength = @explicit ? matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE) : implicitLength;
			init();
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, elemLength);
			com.garlabex.asn1j.runtime.IntHolder elemLen = new com.garlabex.asn1j.runtime.IntHolder();

			// Tag triples are class, form and number: (0, 32, 16) is a universal constructed
			// SEQUENCE and (0, 0, 4) is a universal primitive OCTET STRING. The algorithm is
			// optional, so no match just leaves it null.
			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				hashAlgorithm = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
				hashAlgorithm.decode(buffer, true, elemLen.value);
			}

			// certHash is the only required element; when it is missing, the exception is raised
			// with A[0] as the name.
			if (context.matchElemTag(0, 0, 4, elemLen, false))
			{
				certHash = new com.garlabex.asn1j.runtime.Asn1OctetString();
				certHash.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[0]);
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				issuerSerial = new IssuerSerial();
				issuerSerial.decode(buffer, true, elemLen.value);
			}

			// If leftover content carries the tag of one of these elements, that element came out
			// of order or was repeated. Leftover content with other tags is not rejected here.
			if (!context.expired())
			{
				com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 32, 16) || tag.equals(0, 0, 4))
				{
					throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}

			// After a -9999 outer length, the end-of-contents tag must be consumed so the buffer
			// is left positioned after this value.
			if (@explicit && elemLength == -9999)
			{
				matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.EOC);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields are written last first, because each call puts its bytes ahead of those
			// already written. For example, item lengths 10, 22 and 15 add up to 47, and the 2
			// header bytes bring the result to 49.
			int totalLength = 0;
			int length;

			if (issuerSerial != null)
			{
				length = issuerSerial.encode(buffer, true);
				totalLength += length;
			}

			if (certHash != null)
			{
				length = certHash.encode(buffer, true);
				totalLength += length;
			}
			else
			{
				// A null certHash fails before hashAlgorithm is written, so encode never succeeds
				// without it.
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[0]);
			}

			if (hashAlgorithm != null)
			{
				length = hashAlgorithm.encode(buffer, true);
				totalLength += length;
			}

			if (@explicit)
			{
				totalLength += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, totalLength);
			}
			return totalLength;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			// Prints the name followed by A[3], then each set field one level deeper, then a
			// closing brace at the starting level.
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(A[3]).toString());
			if (hashAlgorithm != null)
			{
				hashAlgorithm.print(_out, A[1], _level + 1);
			}
			if (certHash != null)
			{
				certHash.print(_out, A[0], _level + 1);
			}
			if (issuerSerial != null)
			{
				issuerSerial.print(_out, A[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Used for deserialization; only the base type restores state here.
		/// </summary>
		[HideFromJava]
		protected ESSCertIDv2(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		private static string[] A;
	}
}
