/*
 * Reads and writes a BER-encoded ASN.1 SEQUENCE made of an optional policyAuthority carrying a
 * context [0] tag, followed by a required values SEQUENCE. decode walks the fields in wire order
 * and checks their lengths and order. encode writes them in reverse because the outer tag is added
 * last, so the buffer fills back to front. The static constructor builds the three labels used by
 * the exceptions and by print, and passes a key to the runtime before any instance is used.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	[global::System.Serializable]
	public class IetfAttrSyntax : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Optional. When it is null, encode leaves out the [0] element.
		/// </summary>
		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames policyAuthority;
		/// <summary>
		/// Required. encode throws while it is null.
		/// </summary>
		public global::tr.gov.galrebex.renvevik.raldevia.asn.attrcert._SeqOfIetfAttrSyntax_values_element values;
		private static string[] Literals;
		
		public static void EnsureLoaded()
		{
		}
		
		public IetfAttrSyntax()
		{
			init();
		}
		
		public virtual void init()
		{
			this.policyAuthority = null;
			this.values = null;
		}
		
		public IetfAttrSyntax(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames policyAuthority_, global::tr.gov.galrebex.renvevik.raldevia.asn.attrcert._SeqOfIetfAttrSyntax_values_element values_)
		{
			this.policyAuthority = policyAuthority_;
			this.values = values_;
		}
		
		public IetfAttrSyntax(global::tr.gov.galrebex.renvevik.raldevia.asn.attrcert._SeqOfIetfAttrSyntax_values_element values_)
		{
			this.values = values_;
		}
		
		/// <summary>
		/// When Explicit is true, the outer SEQUENCE tag is matched here. Otherwise the caller has
		/// already read the tag and supplies implicitLength.
		/// </summary>
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool Explicit, int implicitLength)
		{
			int length = Explicit
				? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE)
				: implicitLength;
			// Clearing the fields first stops a reused instance from keeping an old
			// policyAuthority when the [0] element is absent.
			init();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder elemLength = new global::com.garlabex.asn1j.runtime.IntHolder();
			// The [0] tag replaces the GeneralNames tag, so the contents are decoded with Explicit
			// false and the length taken from [0].
			if (context.matchElemTag(global::com.garlabex.asn1j.runtime.Asn1Tag.CTXT, global::com.garlabex.asn1j.runtime.Asn1Tag.CONS, 0, elemLength, true))
			{
				int startCount = buffer.getByteCount();
				this.policyAuthority = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames();
				this.policyAuthority.decode(buffer, false, elemLength.value);
				int decodedLength = buffer.getByteCount() - startCount;
				// The bytes consumed must equal the declared [0] length, unless the runtime
				// reported -9999 as that length.
				if (decodedLength != elemLength.value && elemLength.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}
			if (context.matchElemTag(global::com.garlabex.asn1j.runtime.Asn1Tag.UNIV, global::com.garlabex.asn1j.runtime.Asn1Tag.CONS, 16, elemLength, false))
			{
				this.values = new global::tr.gov.galrebex.renvevik.raldevia.asn.attrcert._SeqOfIetfAttrSyntax_values_element();
				// Explicit is true, so values reads its own SEQUENCE tag.
				this.values.decode(buffer, true, elemLength.value);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Literals[2]);
			}
			// If bytes remain and the next tag is either field's tag, a field has been repeated or
			// is out of order.
			if (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
				if (tag.equals(global::com.garlabex.asn1j.runtime.Asn1Tag.CTXT, global::com.garlabex.asn1j.runtime.Asn1Tag.CONS, 0)
					|| tag.equals(global::com.garlabex.asn1j.runtime.Asn1Tag.UNIV, global::com.garlabex.asn1j.runtime.Asn1Tag.CONS, 16))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}
		
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool Explicit)
		{
			int totalLength = 0;
			int elemLength;
			// The fields are written last to first, so the finished bytes hold policyAuthority
			// before values.
			if (this.values != null)
			{
				elemLength = this.values.encode(buffer, true);
				totalLength += elemLength;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Literals[2]);
			}
			if (this.policyAuthority != null)
			{
				elemLength = this.policyAuthority.encode(buffer, false);
				// For example, GeneralNames contents of 20 bytes plus a [0] tag and a one-byte
				// length give elemLength 22.
				elemLength += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.CTXT, global::com.garlabex.asn1j.runtime.Asn1Tag.CONS, 0, elemLength);
				totalLength += elemLength;
			}
			if (Explicit)
			{
				// The outer length covers both fields, which is why this step runs last.
				totalLength += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, totalLength);
			}
			return totalLength;
		}
		
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			// The labels come from Literals, which the static constructor fills.
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(Literals[0]).toString());
			if (this.policyAuthority != null)
			{
				this.policyAuthority.print(_out, Literals[1], _level + 1);
			}
			if (null != this.values)
			{
				this.values.print(_out, Literals[2], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}
		
		static IetfAttrSyntax()
		{
			string[] literals = new string[3];
			literals[0] = Unscramble("\u00172");
			literals[1] = Unscramble("G&\u0013zfN\u0008\ngmX;\u0016g|");
			literals[2] = Unscramble("A(\u0013f`D");
			Literals = literals;
			// The key comes from a byte table, and this runs once, before the first use of the
			// type.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttrCertByteData.PayloadBytes);
		}
		
		/// <summary>
		/// Each character is XORed with a mask chosen by its index mod 5. Indexes 0 and 5 both use
		/// 55, and index 6 uses 73. The result is interned.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 55;
						break;
					case 1:
						mask = 73;
						break;
					case 2:
						mask = 127;
						break;
					case 3:
						mask = 19;
						break;
					default:
						mask = 5;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}
		
		/// <summary>
		/// Only forwards to the base constructor. No fields are restored here.
		/// </summary>
		protected IetfAttrSyntax(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
