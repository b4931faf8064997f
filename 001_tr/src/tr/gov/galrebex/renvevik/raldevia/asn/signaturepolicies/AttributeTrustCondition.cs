/*
 * Holds one ASN.1 SEQUENCE and converts it to and from BER: a mandatory BOOLEAN, a mandatory
 * ENUMERATED value and three optional elements under context tags [0], [1] and [2]. decode reads
 * the elements in that order from an Asn1BerDecodeBuffer. encode writes them in reverse order into
 * an Asn1BerEncodeBuffer, adding each tag and length after its content. print writes an indented
 * text dump. Element names used in errors and in that dump come from a string table that the
 * static constructor builds once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class AttributeTrustCondition : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// The static constructor fills this table. print and the missing-element exceptions use
		/// indexes 0, 1, 3, 4 and 5 as element names, and print writes index 2 right after the
		/// variable name.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;

		/// <summary>
		/// Mandatory: decode throws if it is missing, and encode throws if it is null.
		/// </summary>
		public Asn1Boolean attributeMandated;

		/// <summary>
		/// Mandatory ENUMERATED element, checked the same way as attributeMandated in decode and
		/// encode.
		/// </summary>
		public HowCertAttribute howCertAttribute;

		/// <summary>
		/// Optional element under context tag [0]; null means absent, and encode then skips it.
		/// </summary>
		public CertificateTrustTrees attrCertificateTrustTrees;

		/// <summary>
		/// Optional element under context tag [1]; null means absent.
		/// </summary>
		public CertRevReq attrRevReq;

		/// <summary>
		/// Optional element under context tag [2]; null means absent.
		/// </summary>
		public AttributeConstraints attributeConstraints;

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Clears every element so that a reused instance keeps nothing from an earlier value;
		/// decode calls this before it reads.
		/// </summary>
		public virtual void Reset()
		{
			attributeMandated = null;
			howCertAttribute = null;
			attrCertificateTrustTrees = null;
			attrRevReq = null;
			attributeConstraints = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AttributeTrustCondition()
		{
			howCertAttribute = null;
			Reset();
		}

		/// <summary>
		/// Stores the arguments as given, so any optional argument passed as null is left out when
		/// encoding.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AttributeTrustCondition(Asn1Boolean attributeMandated_, HowCertAttribute howCertAttribute_, CertificateTrustTrees attrCertificateTrustTrees_, CertRevReq attrRevReq_, AttributeConstraints attributeConstraints_)
		{
			howCertAttribute = null;
			attributeMandated = attributeMandated_;
			howCertAttribute = howCertAttribute_;
			attrCertificateTrustTrees = attrCertificateTrustTrees_;
			attrRevReq = attrRevReq_;
			attributeConstraints = attributeConstraints_;
		}

		/// <summary>
		/// The optional elements stay null, so encode emits only the two mandatory ones.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AttributeTrustCondition(Asn1Boolean attributeMandated_, HowCertAttribute howCertAttribute_)
		{
			howCertAttribute = null;
			attributeMandated = attributeMandated_;
			howCertAttribute = howCertAttribute_;
		}

		/// <summary>
		/// Wraps the bool in a new Asn1Boolean and otherwise matches the five-argument constructor
		/// that takes an Asn1Boolean.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AttributeTrustCondition(bool attributeMandated_, HowCertAttribute howCertAttribute_, CertificateTrustTrees attrCertificateTrustTrees_, CertRevReq attrRevReq_, AttributeConstraints attributeConstraints_)
		{
			howCertAttribute = null;
			attributeMandated = new Asn1Boolean(attributeMandated_);
			howCertAttribute = howCertAttribute_;
			attrCertificateTrustTrees = attrCertificateTrustTrees_;
			attrRevReq = attrRevReq_;
			attributeConstraints = attributeConstraints_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AttributeTrustCondition(bool attributeMandated_, HowCertAttribute howCertAttribute_)
		{
			howCertAttribute = null;
			attributeMandated = new Asn1Boolean(attributeMandated_);
			howCertAttribute = howCertAttribute_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int num2 = SignPolExtensions.LoopGuard;
			// With explicit framing, the outer SEQUENCE tag is matched and its length is used;
			// otherwise the caller supplies the content length.
			int num4 = (@explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength);
			Reset();
			// The context limits reading to the sequence's length, so that expired() can later
			// tell whether any content remains.
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num4);
			IntHolder intHolder = new IntHolder();
			// Universal class, primitive form, tag 1 is BOOLEAN; intHolder receives the element's
			// length.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 1, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, A[1]);
			}
			attributeMandated = new Asn1Boolean();
			attributeMandated.decode(buffer, true, intHolder.value);
			if (num2 != 0)
			{
				throw new Asn1MissingRequiredException(buffer, A[1]);
			}
			// Tag 10 is ENUMERATED; the decoded integer is mapped to a HowCertAttribute by
			// valueOf.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 10, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, A[5]);
			}
			int value = buffer.decodeEnumValue(Asn1Enumerated.EnumeratedTag, true, intHolder.value);
			howCertAttribute = HowCertAttribute.valueOf(value);
			if (num2 != 0)
			{
				throw new Asn1MissingRequiredException(buffer, A[5]);
			}
			// Class 128 with form 32 is the constructed context-specific tag [0].
			if (asn1BerDecodeContext.matchElemTag(128, 32, 0, intHolder, true))
			{
				int byteCount = buffer.getByteCount();
				attrCertificateTrustTrees = new CertificateTrustTrees();
				attrCertificateTrustTrees.decode(buffer, true, intHolder.value);
				// The bytes consumed by the inner decode must equal the length in the [0] header,
				// unless that length is -9999. For example, a header length of 12 with only 10
				// bytes read throws.
				int num5 = buffer.getByteCount() - byteCount;
				if (num5 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 1, intHolder, true))
			{
				int byteCount = buffer.getByteCount();
				attrRevReq = new CertRevReq();
				attrRevReq.decode(buffer, true, intHolder.value);
				int num5 = buffer.getByteCount() - byteCount;
				if (num5 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 2, intHolder, true))
			{
				int byteCount = buffer.getByteCount();
				attributeConstraints = new AttributeConstraints();
				attributeConstraints.decode(buffer, true, intHolder.value);
				int num5 = buffer.getByteCount() - byteCount;
				if (num5 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// If content remains and the next tag is one of the five already handled, an element
			// came out of order or twice, so the sequence is rejected. Other trailing tags are
			// left unread.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 1) || asn1Tag.equals(0, 0, 10) || asn1Tag.equals(128, 32, 0) || asn1Tag.equals(128, 32, 1) || asn1Tag.equals(128, 32, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num2 = SignPolExtensions.LoopGuard;
			// Running total of bytes written; each element's count includes its own tag and
			// length.
			int num3 = 0;
			// Elements are written last to first, and each context tag is written after its
			// content using that content's length, so the output is built from the end toward the
			// front.
			if (attributeConstraints != null)
			{
				int num5 = attributeConstraints.encode(buffer, true);
				num5 += buffer.encodeTagAndLength(128, 32, 2, num5);
				num3 += num5;
			}
			if (attrRevReq != null)
			{
				int num6 = attrRevReq.encode(buffer, true);
				num6 += buffer.encodeTagAndLength(128, 32, 1, num6);
				num3 += num6;
			}
			if (attrCertificateTrustTrees != null)
			{
				int num7 = attrCertificateTrustTrees.encode(buffer, true);
				num7 += buffer.encodeTagAndLength(128, 32, 0, num7);
				num3 += num7;
			}
			if (howCertAttribute != null)
			{
				int num8 = howCertAttribute.encode(buffer, true);
				num3 += num8;
			}
			// This required-element check runs after the optional elements are written, so a throw
			// here leaves their bytes in the buffer.
			if (howCertAttribute == null || num2 != 0)
			{
				throw new Asn1MissingRequiredException(A[5]);
			}
			if (attributeMandated != null)
			{
				int num9 = attributeMandated.encode(buffer, true);
				num3 += num9;
			}
			if (attributeMandated == null || num2 != 0)
			{
				throw new Asn1MissingRequiredException(A[1]);
			}
			// Example: with only the two mandatory elements and a small enum value, BOOLEAN and
			// ENUMERATED take 3 bytes each. num3 is then 6, the SEQUENCE header adds 2, and encode
			// returns 8.
			if (@explicit)
			{
				num3 += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, num3);
			}
			return num3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			// Prints a header line, then each present element one level deeper in declaration
			// order, then a closing brace at the original level.
			indent(_out, _level);
			_out.println(_varName + A[2]);
			if (attributeMandated != null)
			{
				attributeMandated.print(_out, A[1], _level + 1);
			}
			if (howCertAttribute != null)
			{
				howCertAttribute.print(_out, A[5], _level + 1);
			}
			if (attrCertificateTrustTrees != null)
			{
				attrCertificateTrustTrees.print(_out, A[4], _level + 1);
			}
			if (attrRevReq != null)
			{
				attrRevReq.print(_out, A[3], _level + 1);
			}
			if (attributeConstraints != null)
			{
				attributeConstraints.print(_out, A[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Only forwards to the base serialization constructor.
		/// </summary>
		[HideFromJava]
		protected AttributeTrustCondition(SerializationInfo A_1, StreamingContext A_2)
			: base(A_1, A_2)
		{
		}

		/// <summary>
		/// Each character is XORed with a key that cycles through five values by position. The
		/// result is interned, so equal names share one instance.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] array = text.ToCharArray();
			for (int i = 0; i < array.Length; i++)
			{
				int num;
				switch (i % 5)
				{
				case 0:
					num = 34;
					break;
				case 1:
					num = 52;
					break;
				case 2:
					num = 3;
					break;
				case 3:
					num = 29;
					break;
				default:
					num = 58;
					break;
				}
				array[i] = (char)(array[i] ^ num);
			}
			return string.Intern(new string(array));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static AttributeTrustCondition()
		{
			A = new string[6]
			{
				Unscramble("C@woS@AwxyMZpiHC]miI"),
				Unscramble("C@woS@AwxwCZg|NGP"),
				Unscramble("\u0002O"),
				Unscramble("C@wohGBQxK"),
				Unscramble("C@woyGFwt\\KWbi_vFvnNvFfxI"),
				Unscramble("J[t^_P@BiNP]ahNG")
			};
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}
	}
}
