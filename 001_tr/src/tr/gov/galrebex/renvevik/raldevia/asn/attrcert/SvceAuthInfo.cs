/*
 * Holds a BER-coded SEQUENCE of two GeneralName values followed by an optional OCTET STRING, and
 * converts it to and from bytes. decode reads the fields in order and checks their tags, encode
 * writes them back in reverse order, and print writes an indented dump. Reset clears all three
 * fields. The default constructor and decode both call it, so values from an earlier decode never
 * survive into a new one. The static constructor fills the label table that the exceptions and
 * print use, and passes the shared byte table to the runtime's setKey.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	[global::System.Serializable]
	public class SvceAuthInfo : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = (long)(55);
		/// <summary>
		/// Identifier-octet bit values: context-specific class is 0x80 and constructed form is
		/// 0x20, so a constructed [4] tag is 0x80|0x20|4 = 0xA4.
		/// </summary>
		private const short TagClassUniversal = 0;
		private const short TagClassContext = 0x80;
		private const short TagFormPrimitive = 0;
		private const short TagFormConstructed = 0x20;
		/// <summary>
		/// Required first element; both encode and decode throw a missing-required exception when
		/// it is absent.
		/// </summary>
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName service;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName ident;
		/// <summary>
		/// Optional; null means the element is left out of the encoding.
		/// </summary>
		public global::com.garlabex.asn1j.runtime.Asn1OctetString authInfo;
		private static readonly string[] Strings;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SvceAuthInfo() : base()
		{
			this.Reset();
		}
		public virtual void Reset()
		{
			service = null;
			ident = null;
			authInfo = null;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SvceAuthInfo(tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName service_, tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName ident_, global::com.garlabex.asn1j.runtime.Asn1OctetString authInfo_) : base()
		{
			service = service_;
			ident = ident_;
			authInfo = authInfo_;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SvceAuthInfo(tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName service_, tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName ident_) : base()
		{
			service = service_;
			ident = ident_;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SvceAuthInfo(tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName service_, tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName ident_, byte[] authInfo_) : base()
		{
			service = service_;
			ident = ident_;
			authInfo = new global::com.garlabex.asn1j.runtime.Asn1OctetString(authInfo_);
		}
		/// <summary>
		/// Accepts the context tags [0] to [8] of the X.509 GeneralName CHOICE. Tags 0, 3, 4 and 5
		/// must be constructed and the others primitive, so a primitive [4] is rejected.
		/// </summary>
		private static bool IsGeneralNameTag(global::com.garlabex.asn1j.runtime.Asn1Tag tag)
		{
			return tag.equals(TagClassContext, TagFormConstructed, 0)
				|| tag.equals(TagClassContext, TagFormPrimitive, 1)
				|| tag.equals(TagClassContext, TagFormPrimitive, 2)
				|| tag.equals(TagClassContext, TagFormConstructed, 3)
				|| tag.equals(TagClassContext, TagFormConstructed, 4)
				|| tag.equals(TagClassContext, TagFormConstructed, 5)
				|| tag.equals(TagClassContext, TagFormPrimitive, 6)
				|| tag.equals(TagClassContext, TagFormPrimitive, 7)
				|| tag.equals(TagClassContext, TagFormPrimitive, 8);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// If explicit, the SEQUENCE tag is matched and its length read from the buffer;
			// otherwise the caller's implicitLength is trusted as the content length.
			int len = @explicit ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE) : implicitLength;
			Reset();
			// The context bounds the reads to len bytes, and expired() reports when those content
			// bytes are used up.
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, len);
			global::com.garlabex.asn1j.runtime.IntHolder lenHolder = new global::com.garlabex.asn1j.runtime.IntHolder();

			if (context.expired() || !IsGeneralNameTag(buffer.peekTag()))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Strings[2]);
			}
			service = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName();
			// lenHolder is still unfilled here, since only matchElemTag below writes to it. The
			// GeneralName is decoded with explicit set, so it reads its own tag.
			service.decode(buffer, true, lenHolder.value);

			if (context.expired() || !IsGeneralNameTag(buffer.peekTag()))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Strings[0]);
			}
			ident = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName();
			ident.decode(buffer, true, lenHolder.value);

			// A missing octet string is allowed: matchElemTag returns false and authInfo stays
			// null after Reset.
			if (context.matchElemTag(TagClassUniversal, TagFormPrimitive, 4, lenHolder, false))
			{
				authInfo = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
				authInfo.decode(buffer, true, lenHolder.value);
			}

			// Only a second OCTET STRING counts as an order error; other trailing tags are not
			// rejected here.
			if (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
				if (tag.equals(TagClassUniversal, TagFormPrimitive, 4))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int explicitLen = 0;
			int len;
			// Fields are encoded last to first, and the sequence header is added after their sum
			// is known, so the buffer is built from the end backwards.
			if (authInfo != null)
			{
				len = authInfo.encode(buffer, true);
				explicitLen += len;
			}
			if (ident == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Strings[0]);
			}
			len = ident.encode(buffer, true);
			explicitLen += len;
			if (service == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Strings[2]);
			}
			len = service.encode(buffer, true);
			explicitLen += len;
			// Example: authInfo 10, ident 12 and service 8 bytes give a sum of 30. A short-form
			// SEQUENCE tag and length add 2 more bytes, so 32 is returned.
			if (@explicit)
			{
				explicitLen += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, explicitLen);
			}
			// The total counts the header only when explicit is true; a caller using implicit
			// tagging supplies its own tag.
			return explicitLen;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(Strings[3]).toString());
			// Null fields are skipped, so a partly built value still prints.
			if (service != null)
			{
				service.print(_out, Strings[2], _level + 1);
			}
			if (ident != null)
			{
				ident.print(_out, Strings[0], _level + 1);
			}
			if (authInfo != null)
			{
				authInfo.print(_out, Strings[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		private static string Decode(string value)
		{
			// Each character is XORed with a mask that repeats every five positions. For example,
			// index 7 gives 7 % 5 = 2 and so uses mask 123.
			char[] chars = value.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
				case 0:
					mask = 90;
					break;
				case 1:
					mask = 59;
					break;
				case 2:
					mask = 123;
					break;
				case 3:
					mask = 113;
					break;
				default:
					mask = 66;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			// The result is interned, so equal decoded strings share one instance.
			return string.Intern(new string(chars));
		}
		static SvceAuthInfo()
		{
			string[] strings = new string[4];
			strings[0] = Decode("3_\u001E\u001F6");
			strings[1] = Decode("");
			strings[2] = Decode(")^\t\u0007+9^");
			strings[3] = Decode("z@");
			Strings = strings;
			// Runs once when the class is first used, before any instance method.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttrCertByteData.PayloadBytes);
		}
		[global::IKVM.Attributes.HideFromJava]
		protected SvceAuthInfo(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
