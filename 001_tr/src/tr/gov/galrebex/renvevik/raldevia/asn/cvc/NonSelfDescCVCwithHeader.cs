/*
 * Reads and writes a two-element BER sequence under tag (64, 32, 34) that pairs a NonSelfDescCVC
 * with an octet-string header. decode calls init, reads the cvc element under tag (64, 32, 33) and
 * then the header under tag (64, 0, 13), and rejects a repeat of either tag afterwards. encode
 * writes the header before the cvc, because each element's content is emitted before its tag and
 * length. Both paths throw Asn1MissingRequiredException when an element is absent or
 * SelfDescCVC.RequiredCheckMode is nonzero.
 */
using System;
using System.IO;
using java.io;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using Asn1PerDecodeBuffer = com.garlabex.asn1j.runtime.Asn1PerDecodeBuffer;
using Asn1PerEncodeBuffer = com.garlabex.asn1j.runtime.Asn1PerEncodeBuffer;
using Asn1XerDecodeBuffer = com.garlabex.asn1j.runtime.Asn1XerDecodeBuffer;
using Asn1XerEncodeBuffer = com.garlabex.asn1j.runtime.Asn1XerEncodeBuffer;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cvc
{
	[Serializable]
	public class NonSelfDescCVCwithHeader : Asn1Type
	{
		private const long serialVersionUID = 55L;
		internal static Asn1Tag HeaderTag;

		public NonSelfDescCVC cvc;
		public Asn1OctetString header;

		/// <summary>
		/// Read by position: 0 names the cvc element and 2 the header, in both errors and print; 1
		/// is appended to the variable name on print's first line.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] ElementNames;

		public static void InitStatics()
		{
		}

		public NonSelfDescCVCwithHeader()
		{
			this.init();
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int checkMode = SelfDescCVC.RequiredCheckMode;
			// With explicit tagging, the outer tag is matched and its length is read from the
			// buffer; otherwise the caller's implicitLength bounds the context.
			int length = @explicit ? Asn1Type.matchTag(buffer, NonSelfDescCVCwithHeader.HeaderTag) : implicitLength;
			// Clears both fields so that a reused instance keeps no values from an earlier decode.
			this.init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();
			// The cvc element must come first, and its length is left in elemLength for the nested
			// decode.
			if (!context.matchElemTag(64, 32, 33, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, NonSelfDescCVCwithHeader.ElementNames[0]);
			}
			this.cvc = new NonSelfDescCVC();
			this.cvc.decode(buffer, true, elemLength.value);
			if (checkMode != 0)
			{
				throw new Asn1MissingRequiredException(buffer, NonSelfDescCVCwithHeader.ElementNames[0]);
			}
			// A missing header is not reported here but at the check below.
			bool headerFound = context.matchElemTag(64, 0, 13, elemLength, true);
			if (headerFound)
			{
				// Comparing byte counts before and after confirms that the octet string used
				// exactly its declared length; a length of -9999 skips this check.
				int start = buffer.getByteCount();
				this.header = new Asn1OctetString();
				this.header.decode(buffer, false, elemLength.value);
				int consumed = buffer.getByteCount() - start;
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (!headerFound || checkMode != 0)
			{
				throw new Asn1MissingRequiredException(buffer, NonSelfDescCVCwithHeader.ElementNames[2]);
			}
			// Leftover content is accepted unless it starts with one of this sequence's own tags,
			// which would be a repeated or misordered element.
			if (!context.expired())
			{
				Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals(64, 32, 33) || nextTag.equals(64, 0, 13))
				{
					throw new Asn1SeqOrderException();
				}
			}
			// When the explicit outer length is -9999, one more tag, Asn1Tag.azk, must be matched
			// after the elements.
			if (@explicit && length == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.azk);
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int checkMode = SelfDescCVC.RequiredCheckMode;
			int total = 0;
			// A missing header or a nonzero check mode throws, even after a present header has
			// already been written.
			if (this.header == null || checkMode != 0)
			{
				if (this.header != null)
				{
					int partial = this.header.encode(buffer, false);
					partial += buffer.encodeTagAndLength(64, 0, 13, partial);
				}
				throw new Asn1MissingRequiredException(NonSelfDescCVCwithHeader.ElementNames[2]);
			}
			int len = this.header.encode(buffer, false);
			// len counts the content plus the tag-and-length bytes: a 4-byte header with a
			// one-byte tag and a one-byte length gives 4 + 2 = 6.
			len += buffer.encodeTagAndLength(64, 0, 13, len);
			total += len;
			if (this.cvc == null || checkMode != 0)
			{
				if (this.cvc != null)
				{
					this.cvc.encode(buffer, true);
				}
				throw new Asn1MissingRequiredException(NonSelfDescCVCwithHeader.ElementNames[0]);
			}
			len = this.cvc.encode(buffer, true);
			total += len;
			if (@explicit)
			{
				// The outer length is the sum of both elements, so the outer tag can only be
				// written last.
				total += buffer.encodeTagAndLength(NonSelfDescCVCwithHeader.HeaderTag, total);
			}
			return total;
		}

		public virtual void init()
		{
			this.cvc = null;
			this.header = null;
		}

		public NonSelfDescCVCwithHeader(NonSelfDescCVC cvc_, Asn1OctetString header_)
		{
			this.cvc = cvc_;
			this.header = header_;
		}

		public NonSelfDescCVCwithHeader(NonSelfDescCVC cvc_, byte[] header_)
		{
			this.cvc = cvc_;
			this.header = new Asn1OctetString(header_);
		}

		/// <summary>
		/// Prints the variable name with ElementNames[1] appended, then each non-null element one
		/// level deeper, then a closing brace at the starting level.
		/// </summary>
		public override void print(PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(NonSelfDescCVCwithHeader.ElementNames[1]).toString());
			if (this.cvc != null)
			{
				this.cvc.print(_out, NonSelfDescCVCwithHeader.ElementNames[0], _level + 1);
			}
			if (this.header != null)
			{
				this.header.print(_out, NonSelfDescCVCwithHeader.ElementNames[2], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Asn1Tag TAG
		{
			[HideFromJava]
			get
			{
				return NonSelfDescCVCwithHeader.HeaderTag;
			}
		}

		/// <summary>
		/// XORs each character with one of five keys chosen by i % 5 and interns the result, so
		/// applying the same cycle twice returns the input.
		/// </summary>
		private static string DecodeName(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 41;
					break;
				case 1:
					key = 64;
					break;
				case 2:
					key = 73;
					break;
				case 3:
					key = 59;
					break;
				default:
					key = 104;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static NonSelfDescCVCwithHeader()
		{
			string[] names = new string[3];
			names[0] = DecodeName("J6*");
			names[1] = DecodeName("\t;");
			names[2] = DecodeName("A%(_\r[");
			NonSelfDescCVCwithHeader.ElementNames = names;
			NonSelfDescCVCwithHeader.HeaderTag = new Asn1Tag(64, 32, 34);
			// Passes EncodedKeyData.KeyBlob to Asn1Type.setKey when the class is first used.
			Asn1Type.setKey(EncodedKeyData.KeyBlob);
		}

		[HideFromJava]
		protected NonSelfDescCVCwithHeader(SerializationInfo A_0, StreamingContext A_1) : base(A_0, A_1)
		{
		}
	}
}
