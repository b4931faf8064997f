/*
 * Holds a two-field ASN.1 SEQUENCE (a required enumerated operation type and an optional
 * parameters structure) and converts it to and from BER. decode clears the fields through init,
 * reads the enumerated element, then the optional nested sequence, and rejects a known tag left
 * after them. encode writes the same fields and adds the outer tag and length when asked. print
 * writes an indented text dump, using the field-name texts that the static constructor fills.
 */
using System;
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
	[Serializable]
	public class ESYACAControlReqMsg : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Required field: decode throws if the enumerated element is absent, and encode throws
		/// when this is null.
		/// </summary>
		public ESYACAControlReqMsg_islemtipi islemtipi;

		/// <summary>
		/// Optional field that stays null when the input has no nested sequence; encode then skips
		/// it.
		/// </summary>
		public RALDEVIAParametreleri @params;

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static string[] texts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ReservedHook()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ESYACAControlReqMsg()
		{
			this.islemtipi = null;
			this.init();
		}

		public virtual void init()
		{
			this.islemtipi = null;
			this.@params = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ESYACAControlReqMsg(ESYACAControlReqMsg_islemtipi islemtipi_, RALDEVIAParametreleri params_)
		{
			this.islemtipi = null;
			this.islemtipi = islemtipi_;
			this.@params = params_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ESYACAControlReqMsg(ESYACAControlReqMsg_islemtipi islemtipi_)
		{
			this.islemtipi = null;
			this.islemtipi = islemtipi_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit is set, the outer tag is matched here and its length bounds the
			// content; otherwise the caller has already consumed the tag and passes in its length.
			int length;
			if (@explicit)
			{
				length = com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl);
			}
			else
			{
				length = implicitLength;
			}
			// Clears both fields so that a reused instance keeps no value from an earlier decode.
			this.init();
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			com.garlabex.asn1j.runtime.IntHolder elemLength = new com.garlabex.asn1j.runtime.IntHolder();
			// Universal, primitive, tag 10 is ENUMERATED; valueOf maps the decoded integer to the
			// enumeration type.
			if (context.matchElemTag(0, 0, 10, elemLength, false))
			{
				int value = buffer.decodeEnumValue(com.garlabex.asn1j.runtime.Asn1Enumerated.EnumeratedTag, true, elemLength.value);
				this.islemtipi = tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYACAControlReqMsg_islemtipi.valueOf(value);
				if (tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi.StopLoop)
				{
					throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ESYACAControlReqMsg.texts[0]);
				}
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ESYACAControlReqMsg.texts[0]);
			}
			// Universal, constructed, tag 16 is SEQUENCE; if the next tag differs, params stays
			// null.
			if (context.matchElemTag(0, 32, 16, elemLength, false))
			{
				this.@params = new tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAParametreleri();
				this.@params.decode(buffer, true, elemLength.value);
			}
			// Content left after both fields is accepted, unless its next tag is one of these two,
			// which would mean a repeated or misordered field.
			if (!context.expired())
			{
				com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 10) || tag.equals(0, 32, 16))
				{
					throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields are written last first (params, then islemtipi, then the header), so that the
			// header ends up in front. For example, 12 bytes of params plus 3 of islemtipi give
			// 15, and a 2-byte tag and length make the return value 17.
			int length = 0;
			int elemLength;
			if (this.@params != null)
			{
				elemLength = this.@params.encode(buffer, true);
				length += elemLength;
			}
			if (this.islemtipi != null)
			{
				elemLength = this.islemtipi.encode(buffer, true);
				length += elemLength;
				if (tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep_islemTipi.StopLoop)
				{
					throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ESYACAControlReqMsg.texts[0]);
				}
			}
			else
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ESYACAControlReqMsg.texts[0]);
			}
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, length);
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			// The message line is printed at _level and each non-null field at _level + 1; the
			// closing brace returns to _level.
			this.indent(_out, _level);
			_out.println(_varName + ESYACAControlReqMsg.texts[2]);
			if (this.islemtipi != null)
			{
				this.islemtipi.print(_out, ESYACAControlReqMsg.texts[0], _level + 1);
			}
			if (this.@params != null)
			{
				this.@params.print(_out, ESYACAControlReqMsg.texts[1], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		static ESYACAControlReqMsg()
		{
			// These texts must be set before any decode, encode or print reads them.
			ESYACAControlReqMsg.texts = new string[] { "islemtipi", "params", " {" };
			com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ByteTable.Data);
		}

		/// <summary>
		/// .NET serialization uses this constructor to rebuild an instance, and all state comes
		/// from the base constructor.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected ESYACAControlReqMsg(System.Runtime.Serialization.SerializationInfo d, System.Runtime.Serialization.StreamingContext e) : base(d, e)
		{
		}
	}
}
