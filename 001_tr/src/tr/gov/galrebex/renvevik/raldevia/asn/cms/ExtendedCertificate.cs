/*
 * Maps a three-part ASN.1 structure to and from BER through the runtime's buffers: an
 * ExtendedCertificateInfo, an AlgorithmIdentifier and a bit string. decode reads the three
 * required elements in order inside one length-bounded context. encode writes them in reverse
 * order and sums their lengths for the optional outer tag. Field labels used in errors and print
 * come from a table that the static constructor fills once.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using java.io;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class ExtendedCertificate : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public ExtendedCertificateInfo extendedCertificateInfo;

		public AlgorithmIdentifier signatureAlgorithm;

		public Asn1BitString signature;

		private static readonly string[] ElementNames;

		/// <summary>
		/// Runs once, before the type is first used, so ElementNames is ready before any decode,
		/// encode or print.
		/// </summary>
		static ExtendedCertificate()
		{
			ElementNames = new string[4]
			{
				DecodeName(string.Empty),
				DecodeName(string.Empty),
				DecodeName("iH\r[\u0019nT\u0018P"),
				DecodeName(":Z")
			};
			Asn1Type.setKey(CmsConstants.DefaultKey);
		}

		/// <summary>
		/// Each character is XORed with a key value chosen by its position, so applying the same
		/// transform twice restores the input; the result is interned.
		/// </summary>
		private static string DecodeName(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				chars[index] = (char)(chars[index] ^ NameKeyAt(index));
			}
			return string.Intern(new string(chars));
		}

		private static int NameKeyAt(int index)
		{
			// The key repeats every five characters; for example, index 7 uses the case 2 value.
			switch (index % 5)
			{
			case 0:
				return 26;
			case 1:
				return 33;
			case 2:
				return 106;
			case 3:
				return 53;
			default:
				return 120;
			}
		}

		public ExtendedCertificate()
		{
			init();
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool _explicit, int implicitLength)
		{
			// When explicit, the outer constructed context-0 tag is matched and its length bounds
			// the context; otherwise the caller's length is used.
			int elemLength = _explicit ? Asn1Type.matchTag(buffer, Asn1Tag.CONSTRUCTED_CONTEXT_0) : implicitLength;
			// Clearing the fields first means no value from an earlier decode stays on this
			// instance.
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, elemLength);
			IntHolder elemLen = new IntHolder();
			// Class 0, constructed form 32, number 16 is a universal SEQUENCE; both leading
			// elements must carry this tag.
			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				extendedCertificateInfo = new ExtendedCertificateInfo();
				extendedCertificateInfo.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, ElementNames[1]);
			}
			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				signatureAlgorithm = new AlgorithmIdentifier();
				signatureAlgorithm.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, ElementNames[0]);
			}
			// Universal primitive tag 3 is a BIT STRING.
			if (context.matchElemTag(0, 0, 3, elemLen, false))
			{
				signature = new Asn1BitString();
				signature.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, ElementNames[2]);
			}
			// Leftover content that starts with a SEQUENCE or BIT STRING tag means elements were
			// out of order; other trailing tags are not rejected here.
			if (!context.expired())
			{
				Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals(0, 32, 16) || nextTag.equals(0, 0, 3))
				{
					throw new Asn1SeqOrderException();
				}
			}
			// For this length marker the outer element is closed by an EOC tag, which must be
			// consumed.
			if (_explicit && elemLength == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.EOC);
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool _explicit)
		{
			int totalLength = 0;
			// Fields are written last to first, the reverse of decode order, and a null required
			// field throws before any field after it is written.
			if (signature == null)
			{
				throw new Asn1MissingRequiredException(ElementNames[2]);
			}
			totalLength += signature.encode(buffer, true);
			if (signatureAlgorithm == null)
			{
				throw new Asn1MissingRequiredException(ElementNames[0]);
			}
			totalLength += signatureAlgorithm.encode(buffer, true);
			if (extendedCertificateInfo == null)
			{
				throw new Asn1MissingRequiredException(ElementNames[1]);
			}
			totalLength += extendedCertificateInfo.encode(buffer, true);
			if (_explicit)
			{
				// The outer tag's length is the sum of the three element lengths, and the returned
				// total also counts the tag and length bytes.
				totalLength += buffer.encodeTagAndLength(Asn1Tag.CONSTRUCTED_CONTEXT_0, totalLength);
			}
			return totalLength;
		}

		public virtual void init()
		{
			extendedCertificateInfo = null;
			signatureAlgorithm = null;
			signature = null;
		}

		/// <summary>
		/// Does not call init; null arguments are stored as given and make encode throw.
		/// </summary>
		public ExtendedCertificate(ExtendedCertificateInfo extendedCertificateInfo_, AlgorithmIdentifier signatureAlgorithm_, Asn1BitString signature_)
		{
			extendedCertificateInfo = extendedCertificateInfo_;
			signatureAlgorithm = signatureAlgorithm_;
			signature = signature_;
		}

		/// <summary>
		/// Prints a header line, then each present field one level deeper, then a closing brace at
		/// the starting level.
		/// </summary>
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + ElementNames[3]);
			if (extendedCertificateInfo != null)
			{
				extendedCertificateInfo.print(_out, ElementNames[1], _level + 1);
			}
			if (signatureAlgorithm != null)
			{
				signatureAlgorithm.print(_out, ElementNames[0], _level + 1);
			}
			if (signature != null)
			{
				signature.print(_out, ElementNames[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		protected ExtendedCertificate(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
