/*
 * Models an ASN.1 SEQUENCE of four SEQUENCE-valued elements (an optional hash algorithm identifier
 * followed by required certificate, CRL and unsigned-attribute indexes) and converts it to and
 * from BER. The decode method reads the elements in declaration order, and encode writes them in
 * reverse order before adding the outer tag. The static array A supplies the element names used in
 * missing-element exceptions and in print output, and is filled by the static constructor before
 * any member of the type is used.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;


namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class ATSHashIndex : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public AlgorithmIdentifier hashIndAlgorithm;

		public ATSHashIndex_certificatesHashIndex certificatesHashIndex;

		public ATSHashIndex_crlsHashIndex crlsHashIndex;

		public ATSHashIndex_unsignedAttrsHashIndex unsignedAttrsHashIndex;

		/// <summary>
		/// Indexes are fixed by use: 0 unsignedAttrsHashIndex, 1 certificatesHashIndex, 2
		/// crlsHashIndex, 3 hashIndAlgorithm, 4 the print header suffix.
		/// </summary>
		private static string[] A;

		/// <summary>
		/// The body is empty, but calling it runs the static constructor first, so A is filled
		/// before any other use of the type.
		/// </summary>
		public static void EnsureStaticInit()
		{
		}

		/// <summary>
		/// Called at the start of decode so that values from an earlier decode of the same instance
		/// do not survive a partial read.
		/// </summary>
		public virtual void ResetFields()
		{
			this.hashIndAlgorithm = null;
			this.certificatesHashIndex = null;
			this.crlsHashIndex = null;
			this.unsignedAttrsHashIndex = null;
		}

		public ATSHashIndex()
		{
			this.ResetFields();
		}

		public ATSHashIndex(AlgorithmIdentifier hashIndAlgorithm_, ATSHashIndex_certificatesHashIndex certificatesHashIndex_, ATSHashIndex_crlsHashIndex crlsHashIndex_, ATSHashIndex_unsignedAttrsHashIndex unsignedAttrsHashIndex_)
		{
			this.hashIndAlgorithm = hashIndAlgorithm_;
			this.certificatesHashIndex = certificatesHashIndex_;
			this.crlsHashIndex = crlsHashIndex_;
			this.unsignedAttrsHashIndex = unsignedAttrsHashIndex_;
		}

		/// <summary>
		/// hashIndAlgorithm keeps its default null here, so encode leaves the optional element out.
		/// </summary>
		public ATSHashIndex(ATSHashIndex_certificatesHashIndex certificatesHashIndex_, ATSHashIndex_crlsHashIndex crlsHashIndex_, ATSHashIndex_unsignedAttrsHashIndex unsignedAttrsHashIndex_)
		{
			this.certificatesHashIndex = certificatesHashIndex_;
			this.crlsHashIndex = crlsHashIndex_;
			this.unsignedAttrsHashIndex = unsignedAttrsHashIndex_;
		}

		[HideFromJava]
		protected ATSHashIndex(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int tagLength;
			if (@explicit)
			{
				tagLength = Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE);
			}
			else
			{
				tagLength = implicitLength;
			}
			int num = tagLength;
			this.ResetFields();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num);
			IntHolder intHolder = new IntHolder();
			// Each match tests for a universal (0), constructed (32) SEQUENCE (16) tag inside the
			// length set up above, and on success stores the element's length in intHolder for the
			// nested decode. A non-match here only skips the optional first element.
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				this.hashIndAlgorithm = new AlgorithmIdentifier();
				this.hashIndAlgorithm.decode(buffer, true, intHolder.value);
			}
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				this.certificatesHashIndex = new ATSHashIndex_certificatesHashIndex();
				this.certificatesHashIndex.decode(buffer, true, intHolder.value);
			}
			else
			{
				// The three later elements are required, so a missing tag raises an exception
				// naming that element instead of leaving the field null.
				throw new Asn1MissingRequiredException(buffer, ATSHashIndex.A[1]);
			}
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				this.crlsHashIndex = new ATSHashIndex_crlsHashIndex();
				this.crlsHashIndex.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, ATSHashIndex.A[2]);
			}
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				this.unsignedAttrsHashIndex = new ATSHashIndex_unsignedAttrsHashIndex();
				this.unsignedAttrsHashIndex.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, ATSHashIndex.A[0]);
			}
			// If content remains and the next tag is another SEQUENCE, it is reported as an
			// element out of order. Any other trailing tag is left unread.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 32, 16))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields are encoded last to first, and the outer tag and length come after the
			// contents, which fits a buffer filled from its end. num2 totals the bytes written.
			int num2 = 0;
			if (this.unsignedAttrsHashIndex != null)
			{
				int num3 = this.unsignedAttrsHashIndex.encode(buffer, true);
				num2 += num3;
			}
			else
			{
				throw new Asn1MissingRequiredException(ATSHashIndex.A[0]);
			}
			if (this.crlsHashIndex != null)
			{
				int num4 = this.crlsHashIndex.encode(buffer, true);
				num2 += num4;
			}
			else
			{
				throw new Asn1MissingRequiredException(ATSHashIndex.A[2]);
			}
			if (this.certificatesHashIndex != null)
			{
				int num5 = this.certificatesHashIndex.encode(buffer, true);
				num2 += num5;
			}
			else
			{
				throw new Asn1MissingRequiredException(ATSHashIndex.A[1]);
			}
			// A null hashIndAlgorithm is skipped without error because the element is optional.
			if (this.hashIndAlgorithm != null)
			{
				int num6 = this.hashIndAlgorithm.encode(buffer, true);
				num2 += num6;
			}
			if (@explicit)
			{
				// The SEQUENCE header is sized from num2. For example, 40 content bytes give a
				// 2-byte header, so 42 is returned.
				num2 += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, num2);
			}
			return num2;
		}

		/// <summary>
		/// Prints the name with a header line, then each non-null field one level deeper, then a
		/// closing brace at the original level.
		/// </summary>
		public override void print(PrintStream _out, string _varName, int _level)
		{
			Asn1Type.indent(_out, _level);
			_out.println(new StringBuilder().append(_varName).append(ATSHashIndex.A[4]).toString());
			if (this.hashIndAlgorithm != null)
			{
				this.hashIndAlgorithm.print(_out, ATSHashIndex.A[3], _level + 1);
			}
			if (this.certificatesHashIndex != null)
			{
				this.certificatesHashIndex.print(_out, ATSHashIndex.A[1], _level + 1);
			}
			if (this.crlsHashIndex != null)
			{
				this.crlsHashIndex.print(_out, ATSHashIndex.A[2], _level + 1);
			}
			if (this.unsignedAttrsHashIndex != null)
			{
				this.unsignedAttrsHashIndex.print(_out, ATSHashIndex.A[0], _level + 1);
			}
			Asn1Type.indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// XORs each character with a key that repeats every five positions, then interns the
		/// result.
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
					key = 103;
					break;
				case 1:
					key = 106;
					break;
				case 2:
					key = 67;
					break;
				case 3:
					key = 66;
					break;
				default:
					key = 71;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static ATSHashIndex()
		{
			// Filling A here guarantees that decode, encode and print find every name slot set.
			string[] array = new string[5];
			array[0] = ATSHashIndex.Unscramble("宴仱");
			array[1] = ATSHashIndex.Unscramble("宴仱");
			array[2] = ATSHashIndex.Unscramble("宴仱");
			array[3] = ATSHashIndex.Unscramble("宴仱");
			array[4] = ATSHashIndex.Unscramble("G\u0011");
			ATSHashIndex.A = array;
			Asn1Type.setKey(SecondaryBlob.Data);
		}
	}
}
