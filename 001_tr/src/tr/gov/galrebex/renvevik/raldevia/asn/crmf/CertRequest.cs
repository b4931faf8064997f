/*
 * Holds a certificate request made of an integer id, a required template and optional controls,
 * and converts it to and from BER. decode reads the three elements of a SEQUENCE in fixed order,
 * throws when a required one is missing and rejects a leftover INTEGER or SEQUENCE after them.
 * encode writes the same fields and can add the SEQUENCE header, and print writes an indented
 * tree. Labels, built once by the static constructor through Unmask, give field names for errors
 * and printing.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
	[Serializable]
	public class CertRequest : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55;

		public global::com.garlabex.asn1j.runtime.Asn1Integer certReqId;

		public CertTemplate certTemplate;

		public Controls controls;

		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static readonly String[] Labels;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertRequest()
		{
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertRequest(long certReqId_, CertTemplate certTemplate_)
		{
			certReqId = new global::com.garlabex.asn1j.runtime.Asn1Integer(certReqId_);
			certTemplate = certTemplate_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit set, the outer universal constructed SEQUENCE tag must match and its
			// length is read from the buffer; otherwise the caller passes the content length, as
			// for an implicitly tagged use.
			int length = @explicit
				? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.UNIVERSAL_CONSTRUCTED_SEQUENCE)
				: implicitLength;
			// Clearing first means a reused instance keeps no old controls when the optional
			// element is absent from the new input.
			init();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder elemLength = new global::com.garlabex.asn1j.runtime.IntHolder();

			// The triple is tag class, form and number: universal, primitive, 2, the BER tag of
			// INTEGER.
			if (!context.matchElemTag(0, 0, 2, elemLength, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Labels[1]);
			}
			certReqId = new global::com.garlabex.asn1j.runtime.Asn1Integer();
			certReqId.decode(buffer, true, elemLength.value);

			// Form 32 is constructed and number 16 is SEQUENCE, the tag that the template's own
			// encoding starts with.
			if (!context.matchElemTag(0, 32, 16, elemLength, false))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Labels[0]);
			}
			certTemplate = new CertTemplate();
			certTemplate.decode(buffer, true, elemLength.value);

			// Controls is optional, so a missing SEQUENCE here is not an error and controls stays
			// null.
			if (context.matchElemTag(0, 32, 16, elemLength, false))
			{
				controls = new Controls();
				controls.decode(buffer, true, elemLength.value);
			}

			// If bytes remain and the next tag is one the fields above already used, the elements
			// are duplicated or out of order, so decoding fails rather than ignoring them.
			if (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 2) || asn1Tag.equals(0, 32, 16))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields are encoded last to first and the header after its content, so the buffer is
			// built from the end and the output reads certReqId, certTemplate, controls.
			int length = 0;
			int elemLength;
			if (controls != null)
			{
				elemLength = controls.encode(buffer, true);
				length += elemLength;
			}
			if (certTemplate == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Labels[0]);
			}
			elemLength = certTemplate.encode(buffer, true);
			length += elemLength;
			if (certReqId == null)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Labels[1]);
			}
			elemLength = certReqId.encode(buffer, true);
			length += elemLength;
			if (@explicit)
			{
				// The returned length counts the content plus this header, e.g. 20 content bytes
				// with a two-byte tag and length give 22.
				length += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.UNIVERSAL_CONSTRUCTED_SEQUENCE, length);
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, String _varName, int _level)
		{
			indent(_out, _level);
			// The header line and closing brace bracket the fields, which print one level deeper;
			// null fields are skipped.
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(Labels[3]).toString());
			if (certReqId != null)
			{
				certReqId.print(_out, Labels[1], _level + 1);
			}
			if (certTemplate != null)
			{
				certTemplate.print(_out, Labels[0], _level + 1);
			}
			if (controls != null)
			{
				controls.print(_out, Labels[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Resets every field to null, which encode then reports as missing for the two required
		/// ones.
		/// </summary>
		public virtual void init()
		{
			certReqId = null;
			certTemplate = null;
			controls = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertRequest(global::com.garlabex.asn1j.runtime.Asn1Integer certReqId_, CertTemplate certTemplate_, Controls controls_)
		{
			certReqId = certReqId_;
			certTemplate = certTemplate_;
			controls = controls_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertRequest(global::com.garlabex.asn1j.runtime.Asn1Integer certReqId_, CertTemplate certTemplate_)
		{
			certReqId = certReqId_;
			certTemplate = certTemplate_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertRequest(long certReqId_, CertTemplate certTemplate_, Controls controls_)
		{
			certReqId = new global::com.garlabex.asn1j.runtime.Asn1Integer(certReqId_);
			certTemplate = certTemplate_;
			controls = controls_;
		}

		[HideFromJava]
		protected CertRequest(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		static CertRequest()
		{
			String[] labels = new String[4];
			labels[0] = Unmask("");
			labels[1] = Unmask("q\u0014aP\u000Fw\0Z@");
			labels[2] = Unmask("q\u001E}P/}\u001D`");
			labels[3] = Unmask("2\n");
			Labels = labels;
			// The key bytes are passed to Asn1Type.setKey once, when the class is first used.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(CrmfKeyMaterial.KeyBytes);
		}

		/// <summary>
		/// Each character is XORed with a mask chosen by its index mod 5, e.g. index 6 gives 6 % 5
		/// = 1 and mask 113; applying the same masks again restores the input, and the result is
		/// interned.
		/// </summary>
		private static String Unmask(String text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 18;
					break;
				case 1:
					mask = 113;
					break;
				case 2:
					mask = 19;
					break;
				case 3:
					mask = 36;
					break;
				default:
					mask = 93;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return String.Intern(new String(chars));
		}
	}
}
