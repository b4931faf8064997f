/*
 * Holds five optional parts of a timestamp trust condition and converts them to and from BER as a
 * SEQUENCE whose members carry context-specific constructed tags [0] to [4]. decode clears every
 * field through init, then reads each tagged element in ascending tag order and leaves absent ones
 * null. encode writes the present fields from tag [4] down to [0] and adds a SEQUENCE header when
 * explicit is set. print walks the same fields in tag order, using labels that the static
 * constructor builds by passing each stored string through Unmask.
 */
using java.io;
using java.lang;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[System.Serializable]
	public class TimestampTrustCondition : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Optional; when null, the [0] element is neither encoded nor printed, and the same holds
		/// for the other four fields and their tags.
		/// </summary>
		public CertificateTrustTrees ttsCertificateTrustTrees;

		public CertRevReq ttsRevReq;

		public NameConstraints ttsNameConstraints;

		public DeltaTime cautionPeriod;

		public DeltaTime signatureTimestampDelay;

		/// <summary>
		/// Filled once in the static constructor; print reads it by index, so reordering the array
		/// changes which label each field gets.
		/// </summary>
		private static readonly string[] FieldLabels;

		public TimestampTrustCondition()
		{
			init();
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging, the outer SEQUENCE tag is matched here and its length
			// returned; otherwise the caller's implicitLength bounds the content.
			int num = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			// Clearing first means optional elements missing from this input stay null instead of
			// keeping values from an earlier decode on the same object.
			init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num);
			IntHolder intHolder = new IntHolder();
			// 128 is the context-specific class and 32 the constructed bit, so this tests for tag
			// [0]; elements are tried strictly in the order [0] to [4], and each may be absent.
			if (asn1BerDecodeContext.matchElemTag((short)128, 32, 0, intHolder, true))
			{
				int byteCount = buffer.getByteCount();
				ttsCertificateTrustTrees = new CertificateTrustTrees();
				ttsCertificateTrustTrees.decode(buffer, true, intHolder.value);
				// Bytes actually consumed are compared with the length from the tag header, and a
				// mismatch throws, unless the holder reports -9999.
				int byteCount2 = buffer.getByteCount() - byteCount;
				if (byteCount2 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, 32, 1, intHolder, true))
			{
				int byteCount3 = buffer.getByteCount();
				ttsRevReq = new CertRevReq();
				ttsRevReq.decode(buffer, true, intHolder.value);
				int byteCount4 = buffer.getByteCount() - byteCount3;
				if (byteCount4 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, 32, 2, intHolder, true))
			{
				int byteCount5 = buffer.getByteCount();
				ttsNameConstraints = new NameConstraints();
				ttsNameConstraints.decode(buffer, true, intHolder.value);
				int byteCount6 = buffer.getByteCount() - byteCount5;
				if (byteCount6 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, 32, 3, intHolder, true))
			{
				int byteCount7 = buffer.getByteCount();
				cautionPeriod = new DeltaTime();
				cautionPeriod.decode(buffer, true, intHolder.value);
				int byteCount8 = buffer.getByteCount() - byteCount7;
				if (byteCount8 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag((short)128, 32, 4, intHolder, true))
			{
				int byteCount9 = buffer.getByteCount();
				signatureTimestampDelay = new DeltaTime();
				signatureTimestampDelay.decode(buffer, true, intHolder.value);
				int byteCount10 = buffer.getByteCount() - byteCount9;
				if (byteCount10 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// Leftover content that begins with one of the five tags means an element came out of
			// order or twice. For example, with [1] followed by [0]: [0] does not match first, [1]
			// is read, and the trailing [0] raises Asn1SeqOrderException. Any other leftover tag
			// is ignored.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals((short)128, 32, 0)
					|| asn1Tag.equals((short)128, 32, 1)
					|| asn1Tag.equals((short)128, 32, 2)
					|| asn1Tag.equals((short)128, 32, 3)
					|| asn1Tag.equals((short)128, 32, 4))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields are written from [4] down to [0], and the SEQUENCE header comes after its
			// contents, so the buffer fills from the end and the output reads [0] first.
			int num = (@explicit ? 1 : 0);
			int num2 = 0;
			if (signatureTimestampDelay != null)
			{
				int num3 = signatureTimestampDelay.encode(buffer, true);
				// Each field's count includes its own tag-and-length bytes, so num2 is the full
				// content length of the SEQUENCE.
				num3 += buffer.encodeTagAndLength((short)128, 32, 4, num3);
				num2 += num3;
			}
			if (cautionPeriod != null)
			{
				int num4 = cautionPeriod.encode(buffer, true);
				num4 += buffer.encodeTagAndLength((short)128, 32, 3, num4);
				num2 += num4;
			}
			if (ttsNameConstraints != null)
			{
				int num5 = ttsNameConstraints.encode(buffer, true);
				num5 += buffer.encodeTagAndLength((short)128, 32, 2, num5);
				num2 += num5;
			}
			if (ttsRevReq != null)
			{
				int num6 = ttsRevReq.encode(buffer, true);
				num6 += buffer.encodeTagAndLength((short)128, 32, 1, num6);
				num2 += num6;
			}
			if (ttsCertificateTrustTrees != null)
			{
				int num7 = ttsCertificateTrustTrees.encode(buffer, true);
				num7 += buffer.encodeTagAndLength((short)128, 32, 0, num7);
				num2 += num7;
			}
			if (num != 0)
			{
				// Example: with only cautionPeriod set, L content bytes plus an h-byte [3] header
				// give L+h, and explicit adds the SEQUENCE header on top of that.
				num2 += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, num2);
			}
			return num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RunClassInit()
		{
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Opens the block with the variable name followed by the label at index 2; the closing
			// brace is printed later at the same indent.
			_out.println(new StringBuilder().append(_varName).append(FieldLabels[2]).toString());
			if (ttsCertificateTrustTrees != null)
			{
				// Nested parts print one level deeper.
				ttsCertificateTrustTrees.print(_out, FieldLabels[3], _level + 1);
			}
			if (ttsRevReq != null)
			{
				ttsRevReq.print(_out, FieldLabels[5], _level + 1);
			}
			if (ttsNameConstraints != null)
			{
				ttsNameConstraints.print(_out, FieldLabels[1], _level + 1);
			}
			if (cautionPeriod != null)
			{
				cautionPeriod.print(_out, FieldLabels[0], _level + 1);
			}
			if (signatureTimestampDelay != null)
			{
				signatureTimestampDelay.print(_out, FieldLabels[4], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Stores the given parts as they are; any of them may be null to leave that element out of
		/// encode and print.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimestampTrustCondition(CertificateTrustTrees ttsCertificateTrustTrees_, CertRevReq ttsRevReq_, NameConstraints ttsNameConstraints_, DeltaTime cautionPeriod_, DeltaTime signatureTimestampDelay_)
		{
			ttsCertificateTrustTrees = ttsCertificateTrustTrees_;
			ttsRevReq = ttsRevReq_;
			ttsNameConstraints = ttsNameConstraints_;
			cautionPeriod = cautionPeriod_;
			signatureTimestampDelay = signatureTimestampDelay_;
		}

		/// <summary>
		/// Sets all five fields to null; the default constructor and every decode call this first.
		/// </summary>
		public virtual void init()
		{
			ttsCertificateTrustTrees = null;
			ttsRevReq = null;
			ttsNameConstraints = null;
			cautionPeriod = null;
			signatureTimestampDelay = null;
		}

		[HideFromJava]
		protected TimestampTrustCondition(SerializationInfo A_1, StreamingContext A_2)
			: base(A_1, A_2)
		{
		}

		static TimestampTrustCondition()
		{
			FieldLabels = new string[]
			{
				Unmask("7\"_!\u001F;-z0\u0004=,N"),
				Unmask(" 7Y\u001B\u00179&i:\u0018'7X4\u001F:7Y"),
				Unmask("t8"),
				Unmask(" 7Y\u0016\u0013&7C3\u001F7\"^0\"&6Y!\"&&O&"),
				Unmask("'*M;\u0017 6X0\"=.O&\u00025.Z\u0011\u00138\"S"),
				Unmask("")
			};
			// Runs once per class load, after the labels are built.
			setKey(SignaturePolicyConstants.EncodedData);
		}

		/// <summary>
		/// XORs each character with a key picked by its position modulo 5 from the cycle 84, 67,
		/// 42, 85, 118, so applying it twice gives back the input; the result is interned.
		/// </summary>
		private static string Unmask(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 84;
					break;
				case 1:
					mask = 67;
					break;
				case 2:
					mask = 42;
					break;
				case 3:
					mask = 85;
					break;
				default:
					mask = 118;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
	}
}
