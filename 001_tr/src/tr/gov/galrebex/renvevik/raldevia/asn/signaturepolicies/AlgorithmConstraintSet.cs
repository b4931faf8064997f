/*
 * Encodes, decodes and prints a BER sequence of five optional AlgorithmConstraints components,
 * each carried under a context-specific constructed tag numbered 0 to 4. The static constructor
 * fills the label table A, which print uses, and passes SignaturePolicyConstants.EncodedData to
 * Asn1Type.setKey before any instance is used. decode first clears all five fields and then reads
 * tags 0 to 4 in ascending order. encode writes them from 4 down to 0. A null field means the
 * component is absent, so encode and print skip it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class AlgorithmConstraintSet
		: Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Element to be encoded
		/// </summary>
		public AlgorithmConstraints signerAlgorithmConstraints;

		/// <summary>
		/// Element to be encoded
		/// </summary>
		public AlgorithmConstraints eeCertAlgorithmConstraints;

		/// <summary>
		/// Element to be encoded
		/// </summary>
		public AlgorithmConstraints caCertAlgorithmConstraints;

		/// <summary>
		/// Element to be encoded
		/// </summary>
		public AlgorithmConstraints aaCertAlgorithmConstraints;

		/// <summary>
		/// Element to be encoded
		/// </summary>
		public AlgorithmConstraints tsaCertAlgorithmConstraints;

		/// <summary>
		/// Key for Reveal, which applies it cyclically: character i is combined with RevealMask[i %
		/// 5].
		/// </summary>
		private static readonly int[] RevealMask = { 57, 92, 77, 60, 113 };

		/// <summary>
		/// Labels for print, filled once by the static constructor and only read afterwards.
		/// </summary>
		private static string[] A;

		static AlgorithmConstraintSet()
		{
			string[] array = new string[6];
			array[0] = Reveal("");
			array[1] = Reveal("");
			array[2] = Reveal("");
			array[3] = Reveal("\u0019'");
			array[4] = Reveal("");
			array[5] = Reveal("J5*R\u0014K\u001D![\u001EK59T\u001Cz3#O\u0005K=$R\u0005J");
			A = array;
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		/// <summary>
		/// Each character is XORed with the mask entry at its index modulo five, so the character
		/// at index 6 uses RevealMask[1], which is 92. The result is interned, so equal labels
		/// share one string instance.
		/// </summary>
		private static string Reveal(string s)
		{
			char[] chars = s.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ RevealMask[i % RevealMask.Length]);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Null marks each component as absent, and both encode and print test for null before
		/// touching a field.
		/// </summary>
		public virtual void ClearConstraints()
		{
			signerAlgorithmConstraints = null;
			eeCertAlgorithmConstraints = null;
			caCertAlgorithmConstraints = null;
			aaCertAlgorithmConstraints = null;
			tsaCertAlgorithmConstraints = null;
		}

		public AlgorithmConstraintSet()
		{
			ClearConstraints();
		}

		/// <summary>
		/// Any argument may be null, which leaves that component absent in the encoding.
		/// </summary>
		public AlgorithmConstraintSet(AlgorithmConstraints signerAlgorithmConstraints_, AlgorithmConstraints eeCertAlgorithmConstraints_, AlgorithmConstraints caCertAlgorithmConstraints_, AlgorithmConstraints aaCertAlgorithmConstraints_, AlgorithmConstraints tsaCertAlgorithmConstraints_)
		{
			signerAlgorithmConstraints = signerAlgorithmConstraints_;
			eeCertAlgorithmConstraints = eeCertAlgorithmConstraints_;
			caCertAlgorithmConstraints = caCertAlgorithmConstraints_;
			aaCertAlgorithmConstraints = aaCertAlgorithmConstraints_;
			tsaCertAlgorithmConstraints = tsaCertAlgorithmConstraints_;
		}

		/// <summary>
		/// Decode the components requiring a buffer object to decode it's type.
		/// </summary>
		/// <param name="buffer">A buffer containing complete decoded Data Elements</param>
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">ASN.1 runtime exception</exception>
		/// <exception cref="java.io.IOException">I/O error</exception>
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The content length comes from matching the outer tag when explicit is true.
			// Otherwise it comes from the caller's implicitLength, and the decode context below
			// uses it to know where this sequence ends.
			int num4 = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			// Clearing first means a reused instance keeps no component from an earlier decode
			// that is missing from this input.
			ClearConstraints();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num4);
			IntHolder intHolder = new IntHolder();
			// The 128 and 32 select the context-specific class and the constructed form, and the
			// third argument is the tag number. Each component is tried once, in the order 0 to 4,
			// and a non-matching tag is left for the next test.
			if (asn1BerDecodeContext.matchElemTag(128, 32, 0, intHolder, true))
			{
				// Comparing the byte count before and after decoding the component gives the bytes
				// actually consumed, which CheckLength compares with the length read from the tag.
				int byteCount = buffer.getByteCount();
				signerAlgorithmConstraints = new AlgorithmConstraints();
				signerAlgorithmConstraints.decode(buffer, true, intHolder.value);
				CheckLength(buffer.getByteCount() - byteCount, intHolder);
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 1, intHolder, true))
			{
				int byteCount2 = buffer.getByteCount();
				eeCertAlgorithmConstraints = new AlgorithmConstraints();
				eeCertAlgorithmConstraints.decode(buffer, true, intHolder.value);
				CheckLength(buffer.getByteCount() - byteCount2, intHolder);
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 2, intHolder, true))
			{
				int byteCount3 = buffer.getByteCount();
				caCertAlgorithmConstraints = new AlgorithmConstraints();
				caCertAlgorithmConstraints.decode(buffer, true, intHolder.value);
				CheckLength(buffer.getByteCount() - byteCount3, intHolder);
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 3, intHolder, true))
			{
				int byteCount4 = buffer.getByteCount();
				aaCertAlgorithmConstraints = new AlgorithmConstraints();
				aaCertAlgorithmConstraints.decode(buffer, true, intHolder.value);
				CheckLength(buffer.getByteCount() - byteCount4, intHolder);
			}
			if (asn1BerDecodeContext.matchElemTag(128, 32, 4, intHolder, true))
			{
				int byteCount5 = buffer.getByteCount();
				tsaCertAlgorithmConstraints = new AlgorithmConstraints();
				tsaCertAlgorithmConstraints.decode(buffer, true, intHolder.value);
				CheckLength(buffer.getByteCount() - byteCount5, intHolder);
			}
			// Left-over content that starts with one of the five tags is out of order. For
			// example, with input [2] then [0], tags 0 and 1 fail to match, [2] is decoded, 3 and
			// 4 fail, and the peek then sees [0], so the decode throws.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(128, 32, 0) || asn1Tag.equals(128, 32, 1) || asn1Tag.equals(128, 32, 2) || asn1Tag.equals(128, 32, 3) || asn1Tag.equals(128, 32, 4))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		/// <summary>
		/// The check is skipped when the holder value is -9999. Otherwise any difference between
		/// consumed and declared length throws.
		/// </summary>
		private static void CheckLength(int decodedLength, IntHolder intHolder)
		{
			if (decodedLength != intHolder.value && intHolder.value != -9999)
			{
				throw new Asn1InvalidLengthException();
			}
		}

		/// <summary>
		/// Encode the components requiring a buffer object to encode it's data type.
		/// </summary>
		/// <param name="buffer">A buffer into which to store encoded Data Elements</param>
		/// <returns>The encoded byte length</returns>
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">ASN.1 runtime exception</exception>
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// A nonzero num means an outer sequence tag and length are added around the contents
			// at the end.
			int num = (@explicit ? 1 : 0);
			int num2 = 0;
			// Components go from tag 4 down to tag 0, each followed by its own tag and length,
			// because that header needs the content's byte count. This is the reverse of decode's
			// 0-to-4 order. With only signer and TSA set, num2 is the sum of those two tagged
			// lengths.
			if (tsaCertAlgorithmConstraints != null)
			{
				int num3 = tsaCertAlgorithmConstraints.encode(buffer, true);
				num3 += buffer.encodeTagAndLength(128, 32, 4, num3);
				num2 += num3;
			}
			if (aaCertAlgorithmConstraints != null)
			{
				int num4 = aaCertAlgorithmConstraints.encode(buffer, true);
				num4 += buffer.encodeTagAndLength(128, 32, 3, num4);
				num2 += num4;
			}
			if (caCertAlgorithmConstraints != null)
			{
				int num5 = caCertAlgorithmConstraints.encode(buffer, true);
				num5 += buffer.encodeTagAndLength(128, 32, 2, num5);
				num2 += num5;
			}
			if (eeCertAlgorithmConstraints != null)
			{
				int num6 = eeCertAlgorithmConstraints.encode(buffer, true);
				num6 += buffer.encodeTagAndLength(128, 32, 1, num6);
				num2 += num6;
			}
			if (signerAlgorithmConstraints != null)
			{
				int num7 = signerAlgorithmConstraints.encode(buffer, true);
				num7 += buffer.encodeTagAndLength(128, 32, 0, num7);
				num2 += num7;
			}
			if (num != 0)
			{
				// The outer header is sized from num2, the total of all component bytes written
				// above, and its own bytes are added to the returned length.
				num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
			}
			return num2;
		}

		/// <summary>
		/// Print out the contained element.
		/// </summary>
		/// <param name="_out">The ouput stream</param>
		/// <param name="_varName">The variable name</param>
		/// <param name="_level">The indent level</param>
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			// Prints the variable name and a label at this indent. Each present component follows
			// one level deeper, labelled from A, and a closing brace ends the output at the
			// original indent.
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(A[3]).toString());
			if (signerAlgorithmConstraints != null)
			{
				signerAlgorithmConstraints.print(_out, A[5], _level + 1);
			}
			if (eeCertAlgorithmConstraints != null)
			{
				eeCertAlgorithmConstraints.print(_out, A[2], _level + 1);
			}
			if (caCertAlgorithmConstraints != null)
			{
				caCertAlgorithmConstraints.print(_out, A[4], _level + 1);
			}
			if (aaCertAlgorithmConstraints != null)
			{
				aaCertAlgorithmConstraints.print(_out, A[1], _level + 1);
			}
			if (tsaCertAlgorithmConstraints != null)
			{
				tsaCertAlgorithmConstraints.print(_out, A[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Serialization constructor that leaves all state to the base class.
		/// </summary>
		[HideFromJava]
		protected AlgorithmConstraintSet(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
