/*
 * Reads and writes, in BER, a sequence of six optional components, each wrapped in its own
 * context-specific constructed tag [0] through [5], and can print them as an indented text tree.
 * decode clears every field through init, then fills only the components whose tags appear, in
 * ascending order. It rejects a child whose consumed length disagrees with its header, and it
 * rejects leftover components that appear out of order. encode walks the same fields from last to
 * first, because each value is written before its tag and length. A static constructor fills the
 * label table A, which print relies on.
 */
using System;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class CommonRules : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Each component field stays null when absent; decode, encode and print all treat null as
		/// "not present".
		/// </summary>
		public SignerAndVerifierRules signerAndVeriferRules;

		public SigningCertTrustCondition signingCertTrustCondition;

		public TimestampTrustCondition timeStampTrustCondition;

		public AttributeTrustCondition attributeTrustCondition;

		public AlgorithmConstraintSet algorithmConstraintSet;

		public SignPolExtensions signPolExtensions;

		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static string[] A;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Touch()
		{
		}

		/// <summary>
		/// Resets every component to null, so a reused instance carries nothing over from an
		/// earlier decode.
		/// </summary>
		public virtual void init()
		{
			this.signerAndVeriferRules = null;
			this.signingCertTrustCondition = null;
			this.timeStampTrustCondition = null;
			this.attributeTrustCondition = null;
			this.algorithmConstraintSet = null;
			this.signPolExtensions = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommonRules()
			: base()
		{
			this.init();
		}

		/// <summary>
		/// Stores each argument as given, with null allowed for a component that should be omitted
		/// on encode.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommonRules
		(
			SignerAndVerifierRules signerAndVeriferRules_,
			SigningCertTrustCondition signingCertTrustCondition_,
			TimestampTrustCondition timeStampTrustCondition_,
			AttributeTrustCondition attributeTrustCondition_,
			AlgorithmConstraintSet algorithmConstraintSet_,
			SignPolExtensions signPolExtensions_
		)
			: base()
		{
			this.signerAndVeriferRules = signerAndVeriferRules_;
			this.signingCertTrustCondition = signingCertTrustCondition_;
			this.timeStampTrustCondition = timeStampTrustCondition_;
			this.attributeTrustCondition = attributeTrustCondition_;
			this.algorithmConstraintSet = algorithmConstraintSet_;
			this.signPolExtensions = signPolExtensions_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// num is 1 for explicit tagging and 0 for implicit.
			int num = (!@explicit) ? 0 : 1;
			// When explicit, matchTag consumes the outer tag and returns its content length; when
			// implicit, the caller's length is used instead.
			int length = (num == 0) ? implicitLength : Asn1Type.matchTag(buffer, Asn1Tag.azl);
			init();
			// The context limits the element matches below to the length just found.
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder intHolder = new IntHolder();
			int byteCount;
			int num4;
			// Each block follows the same steps: note the byte count, decode the child with its
			// own tag, then compare the bytes consumed with the length from the context tag. For
			// example, a header of 12 with 10 bytes consumed throws. A holder value of -9999 skips
			// the comparison.
			if (asn1BerDecodeContext.matchElemTag(128, 32, 0, intHolder, true))
			{
				byteCount = buffer.getByteCount();
				signerAndVeriferRules = new SignerAndVerifierRules();
				signerAndVeriferRules.decode(buffer, true, intHolder.value);
				num4 = buffer.getByteCount() - byteCount;
				if (num4 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 1, intHolder, true))
			{
				byteCount = buffer.getByteCount();
				signingCertTrustCondition = new SigningCertTrustCondition();
				signingCertTrustCondition.decode(buffer, true, intHolder.value);
				num4 = buffer.getByteCount() - byteCount;
				if (num4 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 2, intHolder, true))
			{
				byteCount = buffer.getByteCount();
				timeStampTrustCondition = new TimestampTrustCondition();
				timeStampTrustCondition.decode(buffer, true, intHolder.value);
				num4 = buffer.getByteCount() - byteCount;
				if (num4 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 3, intHolder, true))
			{
				byteCount = buffer.getByteCount();
				attributeTrustCondition = new AttributeTrustCondition();
				attributeTrustCondition.decode(buffer, true, intHolder.value);
				num4 = buffer.getByteCount() - byteCount;
				if (num4 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 4, intHolder, true))
			{
				byteCount = buffer.getByteCount();
				algorithmConstraintSet = new AlgorithmConstraintSet();
				algorithmConstraintSet.decode(buffer, true, intHolder.value);
				num4 = buffer.getByteCount() - byteCount;
				if (num4 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 5, intHolder, true))
			{
				byteCount = buffer.getByteCount();
				signPolExtensions = new SignPolExtensions();
				signPolExtensions.decode(buffer, true, intHolder.value);
				num4 = buffer.getByteCount() - byteCount;
				if (num4 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// Bytes remain after all six checks. If the next tag is one of [0]..[5], it arrived
			// out of ascending order. For example, a [0] placed after [1] is not matched by the
			// later checks and is rejected here.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag p = buffer.peekTag();
				if (p.equals(128, 32, 0) || p.equals(128, 32, 1) || p.equals(128, 32, 2) || p.equals(128, 32, 3) || p.equals(128, 32, 4) || p.equals(128, 32, 5))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// num is 1 when an outer tag must be added around the whole sequence.
			int num = (!@explicit) ? 0 : 1;
			int num2 = 0;
			// Fields are written from last to first because each value is written before its tag
			// and length, so [0] ends up first in the output. Each step adds the child's bytes
			// plus its header to num2. For example, a 10-byte child with a 2-byte header adds 12.
			if (signPolExtensions != null)
			{
				int num3 = signPolExtensions.encode(buffer, true);
				num3 += buffer.encodeTagAndLength(128, 32, 5, num3);
				num2 += num3;
			}
			if (algorithmConstraintSet != null)
			{
				int num4 = algorithmConstraintSet.encode(buffer, true);
				num4 += buffer.encodeTagAndLength(128, 32, 4, num4);
				num2 += num4;
			}
			if (attributeTrustCondition != null)
			{
				int num5 = attributeTrustCondition.encode(buffer, true);
				num5 += buffer.encodeTagAndLength(128, 32, 3, num5);
				num2 += num5;
			}
			if (timeStampTrustCondition != null)
			{
				int num6 = timeStampTrustCondition.encode(buffer, true);
				num6 += buffer.encodeTagAndLength(128, 32, 2, num6);
				num2 += num6;
			}
			if (signingCertTrustCondition != null)
			{
				int num7 = signingCertTrustCondition.encode(buffer, true);
				num7 += buffer.encodeTagAndLength(128, 32, 1, num7);
				num2 += num7;
			}
			if (signerAndVeriferRules != null)
			{
				int num8 = signerAndVeriferRules.encode(buffer, true);
				num8 += buffer.encodeTagAndLength(128, 32, 0, num8);
				num2 += num8;
			}
			// The outer tag wraps the total of all component bytes and is only added when explicit
			// is true.
			if (num != 0)
			{
				num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
			}
			// Returns the total bytes written, including the outer header when one was added.
			return num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Prints the variable name followed by the header label, then prints each present
			// component one level deeper.
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(A[3]).toString());
			if (signerAndVeriferRules != null)
			{
				signerAndVeriferRules.print(_out, A[6], _level + 1);
			}
			if (signingCertTrustCondition != null)
			{
				signingCertTrustCondition.print(_out, A[4], _level + 1);
			}
			if (timeStampTrustCondition != null)
			{
				timeStampTrustCondition.print(_out, A[0], _level + 1);
			}
			if (attributeTrustCondition != null)
			{
				attributeTrustCondition.print(_out, A[2], _level + 1);
			}
			if (algorithmConstraintSet != null)
			{
				algorithmConstraintSet.print(_out, A[5], _level + 1);
			}
			if (signPolExtensions != null)
			{
				signPolExtensions.print(_out, A[1], _level + 1);
			}
			indent(_out, _level);
			// Closes the block that the header line opened, at the same indent.
			_out.println("}");
		}

		/// <summary>
		/// Gives one of five values, chosen by the index modulo 5. For example, index 7 gives 7 % 5
		/// = 2, which returns 0x52.
		/// </summary>
		private static int KeyAt(int index)
		{
			switch (index % 5)
			{
			case 0:
				return 0x12;
			case 1:
				return 0x3E;
			case 2:
				return 0x52;
			case 3:
				return 0x25;
			default:
				return 7;
			}
		}

		/// <summary>
		/// XORs each character with KeyAt of its position. Since XOR undoes itself, the same key
		/// sequence maps a result back to its input.
		/// </summary>
		private static string DecodeString(string encoded)
		{
			char[] array3 = encoded.ToCharArray();
			for (int num3 = 0; num3 < array3.Length; num3++)
			{
				array3[num3] = (char)(array3[num3] ^ KeyAt(num3));
			}
			// Interning makes equal results share one string instance.
			return string.Intern(new string(array3));
		}

		static CommonRules()
		{
			// Fills the seven entries that print indexes by position before A is published.
			string[] array = new string[7];
			array[0] = DecodeString("fW?@Tf_?US`K!QD}P6Ls{Q<");
			array[1] = DecodeString("aW5KW}R\u0017]swP!Lh|M");
			array[2] = DecodeString("sJ&WnpK&@S`K!QD}P6Ls{Q<");
			array[3] = DecodeString("2E");
			array[4] = DecodeString("aW5Kn|Y\u0011@ufj Ptf}=Kc{J;Ji");
			array[5] = DecodeString("sR5Ju{J:HD}P!QusW<QTwJ");
			array[6] = DecodeString("aW5Kb`\u007F<AQwL;Cb`l'Iba");
			A = array;
			// Passes SignaturePolicyConstants.EncodedData to the base Asn1Type.setKey once, when
			// the class is first initialised.
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}
	}
}
