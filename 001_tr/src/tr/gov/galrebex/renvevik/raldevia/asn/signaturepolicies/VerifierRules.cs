/*
 * Decodes, encodes and prints a BER-encoded ASN.1 sequence through the asn1j runtime. The sequence
 * holds a required CMSAttrs followed by an optional SignPolExtensions. Decode reads them in that
 * order, while encode writes them in reverse. The static constructor fills the shared
 * ElementNames, which serve as labels in print and in missing-element errors, and calls
 * Asn1Type.setKey.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class VerifierRules : Asn1Type
	{
		private const string StringKey = "0\u0010lIp";

		static VerifierRules()
		{
			ElementNames = new string[]
			{
				DecodeString(""),
				DecodeString("\u0010k"),
				DecodeString("Cy\u000B' _|)1\u0004U~\u001F \u001F^c")
			};
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		/// <summary>
		/// Reverses an XOR with StringKey, whose five characters repeat along the input; for
		/// example, the seventh character is XORed with StringKey[1]. The result is interned.
		/// </summary>
		private static string DecodeString(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ StringKey[i % StringKey.Length]);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Clears both fields so that a decode into a reused instance keeps nothing from an earlier
		/// one.
		/// </summary>
		public virtual void init()
		{
			this.mandatedUnsignedAttr = null;
			this.signPolExtensions = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void DoNothing()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public VerifierRules()
		{
			this.init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// An explicit call matches the outer tag here and uses its length; otherwise the
			// caller supplies the content length.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			this.init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder intHolder = new IntHolder();
			// Class 0, form 32, number 16 is a universal constructed SEQUENCE. Both elements carry
			// this tag, so the first match goes to the required attributes and a second to the
			// optional extensions.
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				this.mandatedUnsignedAttr = new CMSAttrs();
				this.mandatedUnsignedAttr.decode(buffer, true, intHolder.@value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, VerifierRules.ElementNames[0]);
			}
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				this.signPolExtensions = new SignPolExtensions();
				this.signPolExtensions.decode(buffer, true, intHolder.@value);
			}
			// Leftover content starting with yet another SEQUENCE tag is an out-of-place element,
			// so decoding fails rather than ignoring it.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 32, 16))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The tag and length are written after the contents, so the buffer fills from its end.
			// Extensions therefore go in first, leaving the attributes ahead of them as decode
			// expects.
			int totalLength = 0;
			if (this.signPolExtensions != null)
			{
				int extensionsLength = this.signPolExtensions.encode(buffer, true);
				totalLength += extensionsLength;
			}
			if (this.mandatedUnsignedAttr != null)
			{
				int attrLength = this.mandatedUnsignedAttr.encode(buffer, true);
				totalLength += attrLength;
			}
			else
			{
				// Encoding stops here rather than emit a sequence that decode would reject.
				throw new Asn1MissingRequiredException(VerifierRules.ElementNames[0]);
			}
			if (@explicit)
			{
				totalLength += buffer.encodeTagAndLength(Asn1Tag.azl, totalLength);
			}
			return totalLength;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			_out.println(new StringBuilder().append(_varName).append(VerifierRules.ElementNames[1]).toString());
			if (this.mandatedUnsignedAttr != null)
			{
				this.mandatedUnsignedAttr.print(_out, VerifierRules.ElementNames[0], _level + 1);
			}
			if (this.signPolExtensions != null)
			{
				this.signPolExtensions.print(_out, VerifierRules.ElementNames[2], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public VerifierRules(CMSAttrs mandatedUnsignedAttr_, SignPolExtensions signPolExtensions_)
		{
			this.mandatedUnsignedAttr = mandatedUnsignedAttr_;
			this.signPolExtensions = signPolExtensions_;
		}

		/// <summary>
		/// The extensions stay null, so encode omits them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VerifierRules(CMSAttrs mandatedUnsignedAttr_)
		{
			this.mandatedUnsignedAttr = mandatedUnsignedAttr_;
		}

		private static string[] ElementNames;

		[HideFromJava]
		protected VerifierRules(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
		{
		}

		public CMSAttrs mandatedUnsignedAttr;

		public SignPolExtensions signPolExtensions;

		private const long serialVersionUID = 55L;
	}
}
