/*
 * Holds a three-field ASN.1 SEQUENCE (version, encrypted content info, optional unprotected
 * attributes) and moves it to and from BER through the asn1j runtime. decode reads the fields in
 * order from a bounded context, encode writes them back in reverse order, and print dumps them as
 * an indented tree. The static constructor fills the shared elementNames table, which labels both
 * the exceptions and the printed fields, and passes CmsConstants.ConstantBytes to Asn1Type.setKey
 * before any instance is used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class EncryptedData
		: Asn1Type
	{
	    private const long serialVersionUID = 55L;

		/// <summary>
		/// Runs once per type, before any static or instance member is used; elementNames must be
		/// filled here because decode, encode and print all index into it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EncryptedData()
		{
			string[] names = new string[4];
			names[0] = RevealName("");
			names[1] = RevealName("+wa\u0013:2|");
			names[2] = RevealName("}i");
			names[3] = RevealName("(|c\u0012<)wp\u001469Sg\u0014!.");
			elementNames = names;
			Asn1Type.setKey(CmsConstants.ConstantBytes);
		}

		/// <summary>
		/// XORs each char with a mask picked by index mod 5 and returns the interned result. For
		/// example, indexes 0 and 5 both use 93, and index 7 uses 19.
		/// </summary>
		private static string RevealName(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 93;
					break;
				case 1:
					mask = 18;
					break;
				case 2:
					mask = 19;
					break;
				case 3:
					mask = 96;
					break;
				default:
					mask = 83;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

        /// <summary>
        /// The empty body is enough, since calling any static member first runs the static
        /// constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnsureTypeInitialized()
		{
		}

        /// <summary>
        /// Used by .NET serialization; the base class restores the state.
        /// </summary>
        [HideFromJava]
        protected EncryptedData(SerializationInfo d, StreamingContext e)
            : base(d, e)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public EncryptedData()
		{
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EncryptedData(CMSVersion version_, EncryptedContentInfo encryptedContentInfo_)
		{
			this.version = version_;
			encryptedContentInfo = encryptedContentInfo_;
		}

		/// <summary>
		/// Clears all three fields so that a reused instance carries nothing from an earlier
		/// decode.
		/// </summary>
		public virtual void init()
		{
			version = null;
			encryptedContentInfo = null;
			unprotectedAttrs = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EncryptedData(CMSVersion version_, EncryptedContentInfo encryptedContentInfo_, UnprotectedAttributes unprotectedAttrs_)
		{
			this.version = version_;
			encryptedContentInfo = encryptedContentInfo_;
			unprotectedAttrs = unprotectedAttrs_;
		}

		/// <summary>
		/// Wraps the raw number in a CMSVersion; the two-argument forms leave unprotectedAttrs
		/// null, so encode omits it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EncryptedData(long version_, EncryptedContentInfo encryptedContentInfo_, UnprotectedAttributes unprotectedAttrs_)
		{
			version = new CMSVersion(version_);
			encryptedContentInfo = encryptedContentInfo_;
			unprotectedAttrs = unprotectedAttrs_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EncryptedData(long version_, EncryptedContentInfo encryptedContentInfo_)
		{
			version = new CMSVersion(version_);
			encryptedContentInfo = encryptedContentInfo_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			// When explicit, the outer tag is read here and its length bounds the context;
			// otherwise the caller supplies the length.
			int tlvLength = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			init();
			Asn1BerDecodeContext ctx = new Asn1BerDecodeContext(buffer, tlvLength);
			IntHolder tagLen = new IntHolder();

			// The version must be a universal primitive tag 2 (INTEGER), and the content info must
			// be a universal constructed tag 16 (SEQUENCE).
			bool versionFound = ctx.matchElemTag(0, 0, 2, tagLen, false);
			if (versionFound)
			{
				version = new CMSVersion();
				version.decode(buffer, true, tagLen.value);
			}
			if (!versionFound || validationFlag != 0)
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[1]);
			}

			bool contentInfoFound = ctx.matchElemTag(0, 32, 16, tagLen, false);
			if (contentInfoFound)
			{
				encryptedContentInfo = new EncryptedContentInfo();
				encryptedContentInfo.decode(buffer, true, tagLen.value);
			}
			if (!contentInfoFound || validationFlag != 0)
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[0]);
			}

			// Optional context-specific constructed [1]; its contents are decoded implicitly using
			// the length that came with this tag.
			if (ctx.matchElemTag(128, 32, 1, tagLen, true))
			{
				int byteCount = buffer.getByteCount();
				unprotectedAttrs = new UnprotectedAttributes();
				unprotectedAttrs.decode(buffer, false, tagLen.value);
				int num2 = buffer.getByteCount() - byteCount;
				// The bytes consumed must equal the declared length unless that length is -9999,
				// in which case a closing azk tag is matched instead.
				if (num2 != tagLen.value && tagLen.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
				if (tagLen.value == -9999)
				{
					Asn1Type.matchTag(buffer, Asn1Tag.azk);
				}
			}

			// Leftover bytes that start with one of the three field tags mean the fields arrived
			// out of order.
			if (!ctx.expired())
			{
				Asn1Tag otag = buffer.peekTag();
				if (otag.equals(0, 0, 2) || otag.equals(0, 32, 16) || otag.equals(128, 32, 1))
				{
					throw new Asn1SeqOrderException();
				}
			}

			// Only an explicit outer tag with length -9999 needs its closing azk tag matched here.
			if (@explicit && tlvLength == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.azk);
			}
		}

		/// <summary>
		/// Returns the total number of bytes written. Fields go in reverse of decode order, and the
		/// outer tag comes last because its length is the sum num2 of all field lengths.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			int num2 = 0;
			int num3;
			if (unprotectedAttrs != null)
			{
				num3 = unprotectedAttrs.encode(buffer, false);
				// The attributes are encoded without their own tag, so the [1] tag and length are
				// added around them here.
				num3 += buffer.encodeTagAndLength(128, 32, 1, num3);
				num2 += num3;
			}
			if (encryptedContentInfo != null)
			{
				num3 = encryptedContentInfo.encode(buffer, true);
				num2 += num3;
			}
			if (encryptedContentInfo == null || validationFlag != 0)
			{
				throw new Asn1MissingRequiredException(elementNames[0]);
			}
			if (version != null)
			{
				num3 = version.encode(buffer, true);
				num2 += num3;
			}
			if (version == null || validationFlag != 0)
			{
				throw new Asn1MissingRequiredException(elementNames[1]);
			}
			if (@explicit)
			{
				num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
			}
			return num2;
		}

		/// <summary>
		/// Prints the name and opening line at _level, each non-null field one level deeper, then
		/// the closing brace.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(elementNames[2]).toString());
			if (version != null)
			{
				version.print(_out, elementNames[1], _level + 1);
			}
			if (encryptedContentInfo != null)
			{
				encryptedContentInfo.print(_out, elementNames[0], _level + 1);
			}
			if (unprotectedAttrs != null)
			{
				unprotectedAttrs.print(_out, elementNames[3], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		public CMSVersion version;

		public EncryptedContentInfo encryptedContentInfo;

		public UnprotectedAttributes unprotectedAttrs;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] elementNames;
	}
}
