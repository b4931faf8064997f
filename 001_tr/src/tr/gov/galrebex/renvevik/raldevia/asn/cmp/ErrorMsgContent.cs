/*
 * Holds an error report with a required status, an optional integer code and optional free-text
 * details, and converts it to and from BER bytes. decode reads the three fields in order from a
 * buffer, rejecting a missing status or out-of-order leftovers. encode writes them in the reverse
 * order, failing when the status is null. print writes an indented tree of whichever fields are
 * set.
 */
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.io;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[Serializable]
	public class ErrorMsgContent : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Required: decode throws Asn1MissingRequiredException when its tag is absent, and encode
		/// throws when it is null.
		/// </summary>
		public PKIStatusInfo pKIStatusInfo;

		/// <summary>
		/// Optional: decoded only when a universal primitive tag 2 (INTEGER) follows the status
		/// info.
		/// </summary>
		public Asn1Integer errorCode;

		/// <summary>
		/// Optional: decoded only when a universal constructed tag 16 (SEQUENCE) follows the status
		/// info or error code.
		/// </summary>
		public PKIFreeText errorDetails;

		/// <summary>
		/// Filled once by the static constructor. Index 3 labels the status field in errors and
		/// print, 0 labels errorCode, 1 labels errorDetails, and 2 is appended to the variable name
		/// on print's header line.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] elementNames;

		/// <summary>
		/// decode calls this first, so a reused instance cannot keep optional fields from an
		/// earlier decode.
		/// </summary>
		public virtual void init()
		{
			this.pKIStatusInfo = null;
			this.errorCode = null;
			this.errorDetails = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ErrorMsgContent()
		{
			this.init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ErrorMsgContent(PKIStatusInfo pKIStatusInfo_, Asn1Integer errorCode_, PKIFreeText errorDetails_)
		{
			this.pKIStatusInfo = pKIStatusInfo_;
			this.errorCode = errorCode_;
			this.errorDetails = errorDetails_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ErrorMsgContent(PKIStatusInfo pKIStatusInfo_)
		{
			this.pKIStatusInfo = pKIStatusInfo_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ErrorMsgContent(PKIStatusInfo pKIStatusInfo_, long errorCode_, PKIFreeText errorDetails_)
		{
			this.pKIStatusInfo = pKIStatusInfo_;
			this.errorCode = new Asn1Integer(errorCode_);
			this.errorDetails = errorDetails_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging, matchTag consumes the outer tag and returns its content
			// length; otherwise the caller's length is used.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			this.init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder intHolder = new IntHolder();
			// Class 0, constructed flag 32, number 16: a universal SEQUENCE, which the status info
			// must be.
			if (!asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, ErrorMsgContent.elementNames[3]);
			}
			this.pKIStatusInfo = new PKIStatusInfo();
			this.pKIStatusInfo.decode(buffer, true, intHolder.value);
			if (asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false))
			{
				this.errorCode = new Asn1Integer();
				this.errorCode.decode(buffer, true, intHolder.value);
			}
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				this.errorDetails = new PKIFreeText();
				this.errorDetails.decode(buffer, true, intHolder.value);
			}
			// If bytes remain and the next tag is one this type accepts, the fields were out of
			// order, so Asn1SeqOrderException is thrown.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 32, 16) || asn1Tag.equals(0, 0, 2))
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
			// Fields are encoded in the reverse of decode's order, and num accumulates the bytes
			// written.
			int num = 0;
			if (this.errorDetails != null)
			{
				int num2 = this.errorDetails.encode(buffer, true);
				num += num2;
			}
			if (this.errorCode != null)
			{
				int num2 = this.errorCode.encode(buffer, true);
				num += num2;
			}
			if (this.pKIStatusInfo != null)
			{
				int num2 = this.pKIStatusInfo.encode(buffer, true);
				num += num2;
			}
			else
			{
				throw new Asn1MissingRequiredException(ErrorMsgContent.elementNames[3]);
			}
			// The outer tag and length cover the summed content, so they are added only after all
			// fields.
			if (@explicit)
			{
				num += buffer.encodeTagAndLength(Asn1Tag.azl, num);
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			Asn1Type.indent(_out, _level);
			_out.println(_varName + ErrorMsgContent.elementNames[2]);
			if (this.pKIStatusInfo != null)
			{
				this.pKIStatusInfo.print(_out, ErrorMsgContent.elementNames[3], _level + 1);
			}
			if (this.errorCode != null)
			{
				this.errorCode.print(_out, ErrorMsgContent.elementNames[0], _level + 1);
			}
			if (this.errorDetails != null)
			{
				this.errorDetails.print(_out, ErrorMsgContent.elementNames[1], _level + 1);
			}
			Asn1Type.indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Runs once before first use: it fills the name table and passes CmpKeyHolder.Key2 to
		/// Asn1Type.setKey.
		/// </summary>
		static ErrorMsgContent()
		{
			string[] array = new string[4];
			array[0] = ErrorMsgContent.Unscramble("{Ph5x]M~?");
			array[1] = ErrorMsgContent.Unscramble("{Ph5xZGn;crQ");
			array[2] = ErrorMsgContent.Unscramble(">Y");
			array[3] = ErrorMsgContent.Unscramble("niS\t~\u007FVo)CpDu");
			ErrorMsgContent.elementNames = array;
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		/// <summary>
		/// XORs each character with a mask picked by position mod 5, so positions 0 and 5 both use
		/// 30, and interns the result.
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
					mask = 30;
					break;
				case 1:
					mask = 34;
					break;
				case 2:
					mask = 26;
					break;
				case 3:
					mask = 90;
					break;
				default:
					mask = 10;
					break;
				}
				chars[i] = (char)((int)chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[HideFromJava]
		protected ErrorMsgContent(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
