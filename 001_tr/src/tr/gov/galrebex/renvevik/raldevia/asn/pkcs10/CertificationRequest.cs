/*
 * Models a PKCS #10 certification request as three ASN.1 elements: request info, signature
 * algorithm and signature bit string. It converts to and from BER using the runtime's buffers.
 * decode reads the elements in that fixed order, and encode writes them last to first before
 * adding the outer tag and length. print writes an indented tree. A static constructor fills the
 * name table A, which the error paths and print use.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using java.io;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs10
{
	[Serializable]
	public class CertificationRequest : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public CertificationRequestInfo certificationRequestInfo;

		public AlgorithmIdentifier signatureAlgorithm;

		public Asn1BitString signature;

		private static string[] A;

		public CertificationRequest(CertificationRequestInfo certificationRequestInfo_, AlgorithmIdentifier signatureAlgorithm_, Asn1BitString signature_)
		{
			certificationRequestInfo = certificationRequestInfo_;
			signatureAlgorithm = signatureAlgorithm_;
			signature = signature_;
		}

		public CertificationRequest()
		{
			init();
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, matchTag consumes the outer tag and returns its content length.
			// Otherwise the caller supplies the length.
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			// Fields are cleared first, so a decode that throws partway leaves only the elements
			// read before the failure set.
			init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder intHolder = new IntHolder();
			// Tag (0, 32, 16) is universal, constructed, number 16, which is the SEQUENCE form.
			// intHolder receives that element's length for the nested decode.
			if (!asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, A[2]);
			}
			certificationRequestInfo = new CertificationRequestInfo();
			certificationRequestInfo.decode(buffer, true, intHolder.value);
			if (!asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, A[0]);
			}
			signatureAlgorithm = new AlgorithmIdentifier();
			signatureAlgorithm.decode(buffer, true, intHolder.value);
			// Tag (0, 0, 3) is universal, primitive, number 3, which is a BIT STRING.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 3, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, A[1]);
			}
			signature = new Asn1BitString();
			signature.decode(buffer, true, intHolder.value);
			// If content remains and the next tag is one of the two kinds already consumed, the
			// elements are out of order. Other trailing tags are not rejected here.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 32, 16) || tag.equals(0, 0, 3))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int len = 0;
			// Elements are encoded last to first, each adding its byte count to len, so len ends
			// as the total content length.
			if (signature == null)
			{
				throw new Asn1MissingRequiredException(A[1]);
			}
			len += signature.encode(buffer, true);
			if (signatureAlgorithm == null)
			{
				throw new Asn1MissingRequiredException(A[0]);
			}
			len += signatureAlgorithm.encode(buffer, true);
			if (certificationRequestInfo == null)
			{
				throw new Asn1MissingRequiredException(A[2]);
			}
			len += certificationRequestInfo.encode(buffer, true);
			if (@explicit)
			{
				// The outer tag and length go on only after the content, because they need its
				// summed length.
				len += buffer.encodeTagAndLength(Asn1Tag.azl, len);
			}
			return len;
		}

		/// <summary>
		/// Resets all three elements to null. Both the parameterless constructor and decode rely on
		/// this.
		/// </summary>
		public virtual void init()
		{
			certificationRequestInfo = null;
			signatureAlgorithm = null;
			signature = null;
		}

		/// <summary>
		/// Each non-null element is printed one level deeper, between a header line and a closing
		/// brace.
		/// </summary>
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(A[3]).toString());
			if (certificationRequestInfo != null)
			{
				certificationRequestInfo.print(_out, A[2], _level + 1);
			}
			if (signatureAlgorithm != null)
			{
				signatureAlgorithm.print(_out, A[0], _level + 1);
			}
			if (signature != null)
			{
				signature.print(_out, A[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// XORs each char with a key chosen by its position mod 5. For example, index 7 gives 7 % 5
		/// = 2, so key 124. The result is interned.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 70;
					break;
				case 1:
					key = 15;
					break;
				case 2:
					key = 124;
					break;
				case 3:
					key = 31;
					break;
				default:
					key = 88;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs once before first use, filling A at the indices that decode, encode and print read,
		/// then passes Pkcs10Constants.DataBlock to Asn1Type.setKey.
		/// </summary>
		static CertificationRequest()
		{
			string[] array = new string[4];
			array[0] = Unscramble("5f\u001bq92z\u000ez\u0019*h\u0013m12g\u0011");
			array[1] = Unscramble("5f\u001bq92z\u000ez");
			array[2] = Unscramble("");
			array[3] = Unscramble("ft");
			A = array;
			Asn1Type.setKey(Pkcs10Constants.DataBlock);
		}

		/// <summary>
		/// Serialization constructor; all state restoration is left to the base class.
		/// </summary>
		protected CertificationRequest(SerializationInfo A_0, StreamingContext A_1)
			: base(A_0, A_1)
		{
		}
	}
}
