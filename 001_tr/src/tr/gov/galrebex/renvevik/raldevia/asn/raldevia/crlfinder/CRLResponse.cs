/*
 * Holds an ASN.1 SEQUENCE made of a required enumerated response status and an optional
 * constructed response-bytes element, and converts it to and from BER. decode resets the fields
 * with init, then reads them in order inside a context bounded by the content length, and rejects
 * a trailing repeat of either field tag. encode writes the fields last to first and adds the outer
 * tag and length at the end. The static constructor builds the label table that print and the
 * exceptions use, and registers CrlFinderTables.Table with the base type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder
{
	[Serializable]
	public class CRLResponse : com.garlabex.asn1j.runtime.Asn1Type
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void StaticNoOp()
		{
		}

		/// <summary>
		/// decode calls this first, so a reused instance does not keep a responseBytes value from
		/// an earlier decode.
		/// </summary>
		public virtual void init()
		{
			responseStatus = null;
			responseBytes = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CRLResponse()
		{
			responseStatus = null;
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CRLResponse(CRLResponseStatus responseStatus_, CRLResponse_responseBytes responseBytes_)
		{
			responseStatus = null;
			responseStatus = responseStatus_;
			responseBytes = responseBytes_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CRLResponse(CRLResponseStatus responseStatus_)
		{
			responseStatus = null;
			responseStatus = responseStatus_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the outer tag is matched and its length is read from the buffer;
			// otherwise the caller's implicitLength bounds the content.
			int length = @explicit
				? com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl)
				: implicitLength;
			init();
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			com.garlabex.asn1j.runtime.IntHolder intHolder = new com.garlabex.asn1j.runtime.IntHolder();
			// This looks for universal primitive tag 10 (ENUMERATED), and intHolder receives its
			// content length.
			bool flag = asn1BerDecodeContext.matchElemTag(0, 0, 10, intHolder, false);
			if (flag)
			{
				int num = buffer.decodeEnumValue(com.garlabex.asn1j.runtime.Asn1Enumerated.EnumeratedTag, true, intHolder.value);
				responseStatus = CRLResponseStatus.valueOf(num);
			}
			// A missing status raises Asn1MissingRequiredException labelled with A[0], as does a
			// set CRLResponseStatus.Enabled flag.
			if (!flag || CRLResponseStatus.Enabled)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, A[0]);
			}
			// This looks for universal constructed tag 16 (SEQUENCE); when it is absent,
			// responseBytes stays null from init.
			flag = asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false);
			if (flag)
			{
				responseBytes = new CRLResponse_responseBytes();
				responseBytes.decode(buffer, true, intHolder.value);
			}
			// If content remains and the next tag is one of the two field tags, the field repeats
			// or is out of order; any other leftover tag is not checked here.
			if (!asn1BerDecodeContext.expired())
			{
				com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 10) || asn1Tag.equals(0, 32, 16))
				{
					throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// num sums the bytes each part writes: a 5-byte responseBytes plus a 3-byte status
			// gives 8 before the outer header is added.
			int num = 0;
			int num2;
			if (responseBytes != null)
			{
				num2 = responseBytes.encode(buffer, true);
				num += num2;
			}
			if (responseStatus != null)
			{
				num2 = responseStatus.encode(buffer, true);
				num += num2;
			}
			// A null status cannot be encoded because the field is required.
			if (responseStatus == null || CRLResponseStatus.Enabled)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(A[0]);
			}
			if (@explicit)
			{
				// The header's own byte count is added, so the return value covers the whole
				// element.
				num += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, num);
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			// The output is the name line, then each present field one level deeper, then a
			// closing brace at the original level.
			indent(_out, _level);
			_out.println(new StringBuilder().append(_varName).append(A[1]).toString());
			if (responseStatus != null)
			{
				responseStatus.print(_out, A[0], _level + 1);
			}
			if (responseBytes != null)
			{
				responseBytes.print(_out, A[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		static CRLResponse()
		{
			string[] array = new string[3];
			// A[0] also labels the required field in missing-field exceptions.
			array[0] = Unscramble("Rf-4bNp;\u0017yAw+7");
			array[1] = Unscramble("\0x");
			array[2] = Unscramble("Rf-4bNp;\u0006tTf-");
			A = array;
			com.garlabex.asn1j.runtime.Asn1Type.setKey(CrlFinderTables.Table);
		}

		private static string Unscramble(string text)
		{
			char[] chars = java.lang.String.instancehelper_toCharArray(text);
			// Each char is XORed with a key picked by position mod 5 from 32, 3, 94, 68, 13; for
			// index 7, 7 % 5 = 2 gives 94. The result is interned.
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 32;
					break;
				case 1:
					key = 3;
					break;
				case 2:
					key = 94;
					break;
				case 3:
					key = 68;
					break;
				default:
					key = 13;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
		}

		/// <summary>
		/// This constructor passes serialization data to the base type and sets no fields.
		/// </summary>
		[HideFromJava]
		protected CRLResponse(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Required: encode throws while this is null.
		/// </summary>
		public CRLResponseStatus responseStatus;

		/// <summary>
		/// Optional: null means the element is omitted on encode.
		/// </summary>
		public CRLResponse_responseBytes responseBytes;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;

		private const long serialVersionUID = 55L;
	}
}
