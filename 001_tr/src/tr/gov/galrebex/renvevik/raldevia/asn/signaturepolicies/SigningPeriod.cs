/*
 * Models a two-field ASN.1 SEQUENCE whose first GeneralizedTime, notBefore, is required and whose
 * second, notAfter, is optional. decode reads BER input into the public fields, encode writes them
 * back with BER, and print writes them as indented text. All three share the label strings in A,
 * which the static constructor builds when the class is first used. A null field counts as absent
 * when encoding and printing.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;
using java.io;
namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class SigningPeriod : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1GeneralizedTime notBefore;

		public Asn1GeneralizedTime notAfter;

		/// <summary>
		/// Three interned labels: index 2 names notBefore in errors and print, index 0 labels
		/// notAfter, index 1 follows the variable name on print's first line.
		/// </summary>
		private static string[] A;

		static SigningPeriod()
		{
			A = new string[]
			{
				Reveal(")K\"J-3A$"),
				Reveal("g_"),
				Reveal(")K\"I.!K$n")
			};
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		/// <summary>
		/// XORs each character with a mask chosen by its index modulo 5. For example, index 7 gives
		/// 7 % 5 = 2, so the mask is 86. Running it twice returns the input.
		/// </summary>
		private static string Reveal(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
				case 0:
					mask = 71;
					break;
				case 1:
					mask = 36;
					break;
				case 2:
					mask = 86;
					break;
				case 3:
					mask = 11;
					break;
				default:
					mask = 75;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SigningPeriod()
		{
			ResetFields();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the SEQUENCE tag is matched here and its length is used; otherwise
			// the caller passes the content length.
			int length = (@explicit ? Asn1Type.matchTag(buffer, Asn1Tag.UNI_SEQ) : implicitLength);
			// Clears both fields so that a reused instance keeps no notAfter from an earlier
			// decode.
			ResetFields();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder intHolder = new IntHolder();
			// Tag (0, 0, 24) is universal GeneralizedTime. The first one is required, so its
			// absence throws.
			if (asn1BerDecodeContext.matchElemTag(0, 0, 24, intHolder, false))
			{
				notBefore = new Asn1GeneralizedTime(true);
				notBefore.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, A[2]);
			}
			if (asn1BerDecodeContext.matchElemTag(0, 0, 24, intHolder, false))
			{
				notAfter = new Asn1GeneralizedTime(true);
				notAfter.decode(buffer, true, intHolder.value);
			}
			// A leftover GeneralizedTime is reported as out of order; other leftover tags are not
			// checked here.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 24))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// notAfter is written before notBefore, and the SEQUENCE header last. For example, 17
			// + 17 content bytes give num2 = 34 before the header bytes are added.
			int num2 = 0;
			int num3;
			if (notAfter != null)
			{
				num3 = notAfter.encode(buffer, true);
				num2 += num3;
			}
			if (notBefore != null)
			{
				num3 = notBefore.encode(buffer, true);
				num2 += num3;
			}
			else
			{
				throw new Asn1MissingRequiredException(A[2]);
			}
			if (@explicit)
			{
				num2 += buffer.encodeTagAndLength(Asn1Tag.UNI_SEQ, num2);
			}
			return num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(A[1]).toString());
			if (notBefore != null)
			{
				notBefore.print(_out, A[2], _level + 1);
			}
			if (notAfter != null)
			{
				notAfter.print(_out, A[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Encode and print treat these nulls as absent fields.
		/// </summary>
		public virtual void ResetFields()
		{
			notBefore = null;
			notAfter = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SigningPeriod(global::com.garlabex.asn1j.runtime.Asn1GeneralizedTime notBefore_, global::com.garlabex.asn1j.runtime.Asn1GeneralizedTime notAfter_)
		{
			notBefore = notBefore_;
			notAfter = notAfter_;
		}

		/// <summary>
		/// Leaves notAfter null, so encode omits it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SigningPeriod(global::com.garlabex.asn1j.runtime.Asn1GeneralizedTime notBefore_)
		{
			notBefore = notBefore_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SigningPeriod(string notBefore_, string notAfter_)
		{
			notBefore = new Asn1GeneralizedTime(notBefore_);
			notAfter = new Asn1GeneralizedTime(notAfter_);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SigningPeriod(string notBefore_)
		{
			notBefore = new Asn1GeneralizedTime(notBefore_);
		}

		/// <summary>
		/// Defers to the base constructor and sets no fields itself.
		/// </summary>
		protected SigningPeriod(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
