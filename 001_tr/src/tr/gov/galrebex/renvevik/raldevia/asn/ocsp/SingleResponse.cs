/*
 * Holds one certificate's entry in an OCSP response and converts it to and from BER. The entry has
 * a certificate identifier, a status and a required update time, plus an optional next update time
 * and an optional extension set. decode reads the fields in SEQUENCE order and throws when a
 * required field is missing, when a wrapped field's consumed bytes disagree with its length, or
 * when a known field tag follows the last field. encode writes the fields back to front and adds
 * the SEQUENCE header last, and print writes a nested, indented dump. The static constructor
 * builds the shared labels used in errors and printing, and it sets the runtime key before any
 * instance is used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp
{
	[Serializable]
	public class SingleResponse : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public CertID certID;

		public CertStatus certStatus;

		public Asn1GeneralizedTime thisUpdate;

		public Asn1GeneralizedTime nextUpdate;

		public Extensions singleExtensions;

		/// <summary>
		/// Labels is filled once by the static constructor. Indexes 2, 0, 1, 3 and 4 go with
		/// certID, certStatus, thisUpdate, nextUpdate and singleExtensions in error messages and
		/// print. Index 5 follows the variable name on print's header line.
		/// </summary>
		private static string[] Labels;

		static SingleResponse()
		{
			Labels = new string[]
			{
				Unscramble("'\u001Bg?c0\u001Fa>C"),
				Unscramble("0\u0016|8e4\u001At?U"),
				Unscramble("'\u001Bg?y\0"),
				Unscramble("*\u001Bm?e4\u001At?U"),
				Unscramble("7\u0017{,\\!;m?U*\r|$^7"),
				Unscramble("d\u0005")
			};
			// This runs after the labels are built and before any instance exists, setting the key
			// bytes on the shared Asn1Type runtime.
			Asn1Type.setKey(OcspKeyData.KeyBytes);
		}

		/// <summary>
		/// Each character i is XORed with one of five mask values chosen by i modulo 5, so applying
		/// the method twice returns the input. The result is interned, so equal labels share one
		/// instance.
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
					mask = 68;
					break;
				case 1:
					mask = 126;
					break;
				case 2:
					mask = 21;
					break;
				case 3:
					mask = 75;
					break;
				default:
					mask = 48;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ClassInitializer()
		{
		}

		/// <summary>
		/// Every field starts null, which is the same state decode clears to before it reads.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SingleResponse()
		{
			this.ClearFields();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SingleResponse(CertID certID, CertStatus certStatus, Asn1GeneralizedTime thisUpdate, Asn1GeneralizedTime nextUpdate, Extensions singleExtensions)
		{
			this.certID = certID;
			this.certStatus = certStatus;
			this.thisUpdate = thisUpdate;
			this.nextUpdate = nextUpdate;
			this.singleExtensions = singleExtensions;
		}

		/// <summary>
		/// nextUpdate and singleExtensions stay null, so encode omits both optional fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SingleResponse(CertID certID, CertStatus certStatus, Asn1GeneralizedTime thisUpdate)
		{
			this.certID = certID;
			this.certStatus = certStatus;
			this.thisUpdate = thisUpdate;
		}

		public virtual void ClearFields()
		{
			this.certID = null;
			this.certStatus = null;
			this.thisUpdate = null;
			this.nextUpdate = null;
			this.singleExtensions = null;
		}

		/// <summary>
		/// Both time strings are wrapped as Asn1GeneralizedTime values, so nextUpdate is always set
		/// and encode writes it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SingleResponse(CertID certID, CertStatus certStatus, string thisUpdate, string nextUpdate, Extensions singleExtensions)
		{
			this.certID = certID;
			this.certStatus = certStatus;
			this.thisUpdate = new Asn1GeneralizedTime(thisUpdate);
			this.nextUpdate = new Asn1GeneralizedTime(nextUpdate);
			this.singleExtensions = singleExtensions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SingleResponse(CertID certID, CertStatus certStatus, string thisUpdate)
		{
			this.certID = certID;
			this.certStatus = certStatus;
			this.thisUpdate = new Asn1GeneralizedTime(thisUpdate);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging, the outer SEQUENCE tag is read here and its length is used.
			// Otherwise the caller has already consumed the tag and supplies the length.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			// Clearing first stops a reused instance from keeping an optional field from an
			// earlier decode.
			this.ClearFields();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder intHolder = new IntHolder();

			// certID must come first, as a universal constructed SEQUENCE (class 0, form 32,
			// number 16).
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				this.certID = new CertID();
				this.certID.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, Labels[2]);
			}

			if (asn1BerDecodeContext.expired())
			{
				throw new Asn1MissingRequiredException(buffer, Labels[0]);
			}
			Asn1Tag asn1Tag = buffer.peekTag();
			// certStatus is accepted under context tag [0] primitive, [1] constructed or [2]
			// primitive. Any other tag counts as the required status being absent.
			if (asn1Tag.equals(128, 0, 0) || asn1Tag.equals(128, 32, 1) || asn1Tag.equals(128, 0, 2))
			{
				this.certStatus = new CertStatus();
				this.certStatus.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, Labels[0]);
			}

			// thisUpdate is a bare universal GeneralizedTime (number 24) and is not wrapped in a
			// context tag.
			if (asn1BerDecodeContext.matchElemTag(0, 0, 24, intHolder, false))
			{
				this.thisUpdate = new Asn1GeneralizedTime(true);
				this.thisUpdate.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, Labels[1]);
			}

			// nextUpdate is optional and sits inside explicit context tag [0]. The inner time is
			// decoded with its own tag, and the bytes it consumed must equal the wrapper length,
			// except when the holder holds -9999.
			if (asn1BerDecodeContext.matchElemTag(128, 32, 0, intHolder, true))
			{
				int byteCount = buffer.getByteCount();
				this.nextUpdate = new Asn1GeneralizedTime(true);
				this.nextUpdate.decode(buffer, true, intHolder.value);
				int num = buffer.getByteCount() - byteCount;
				if (num != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}

			// singleExtensions follows the same wrapped and length-checked pattern under context
			// tag [1].
			if (asn1BerDecodeContext.matchElemTag(128, 32, 1, intHolder, true))
			{
				int byteCount2 = buffer.getByteCount();
				this.singleExtensions = new Extensions();
				this.singleExtensions.decode(buffer, true, intHolder.value);
				int num2 = buffer.getByteCount() - byteCount2;
				if (num2 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}

			// Leftover content that carries one of this sequence's field tags means a field came
			// out of order or was repeated. Trailing content with any other tag is not read here.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag2 = buffer.peekTag();
				if (asn1Tag2.equals(0, 32, 16) || asn1Tag2.equals(0, 0, 24) || asn1Tag2.equals(128, 32, 0) || asn1Tag2.equals(128, 32, 1))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields are encoded in reverse sequence order, and each wrapper header is written
			// after its content because the header needs the content length. For example, 20 bytes
			// of extensions gain a one-byte [1] tag and a one-byte length, giving 22.
			int num = 0;
			if (this.singleExtensions != null)
			{
				int num2 = this.singleExtensions.encode(buffer, true);
				num2 += buffer.encodeTagAndLength(128, 32, 1, num2);
				num += num2;
			}
			if (this.nextUpdate != null)
			{
				int num3 = this.nextUpdate.encode(buffer, true);
				num3 += buffer.encodeTagAndLength(128, 32, 0, num3);
				num += num3;
			}
			if (this.thisUpdate != null)
			{
				int num4 = this.thisUpdate.encode(buffer, true);
				num += num4;
			}
			else
			{
				throw new Asn1MissingRequiredException(Labels[1]);
			}
			if (this.certStatus != null)
			{
				int num5 = this.certStatus.encode(buffer, true);
				num += num5;
			}
			else
			{
				throw new Asn1MissingRequiredException(Labels[0]);
			}
			if (this.certID != null)
			{
				int num6 = this.certID.encode(buffer, true);
				num += num6;
			}
			else
			{
				throw new Asn1MissingRequiredException(Labels[2]);
			}
			// The SEQUENCE header is added only for explicit tagging, and its length covers the
			// sum of all encoded fields.
			if (@explicit)
			{
				num += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, num);
			}
			return num;
		}

		/// <summary>
		/// print writes the header line, then each present field one level deeper with its label,
		/// then a closing brace at the caller's level. Absent fields are skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream @out, string varName, int level)
		{
			this.indent(@out, level);
			@out.println(new global::java.lang.StringBuilder().append(varName).append(Labels[5]).toString());
			if (this.certID != null)
			{
				this.certID.print(@out, Labels[2], level + 1);
			}
			if (this.certStatus != null)
			{
				this.certStatus.print(@out, Labels[0], level + 1);
			}
			if (this.thisUpdate != null)
			{
				this.thisUpdate.print(@out, Labels[1], level + 1);
			}
			if (this.nextUpdate != null)
			{
				this.nextUpdate.print(@out, Labels[3], level + 1);
			}
			if (this.singleExtensions != null)
			{
				this.singleExtensions.print(@out, Labels[4], level + 1);
			}
			this.indent(@out, level);
			@out.println("}");
		}

		/// <summary>
		/// This is the serialization constructor, and it adds nothing beyond what the base
		/// constructor restores.
		/// </summary>
		[HideFromJava]
		protected SingleResponse(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
