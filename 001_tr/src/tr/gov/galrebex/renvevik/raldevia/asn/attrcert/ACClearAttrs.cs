/*
 * Maps an ASN.1 SEQUENCE of three required fields (an issuer name, an integer serial and a
 * sequence of attributes) to and from BER. decode reads the fields in that order, checks each tag
 * and throws when a field is missing. encode writes them in reverse order and then adds the
 * SEQUENCE header. The static constructor fills ElementNames, which supplies the field labels for
 * both error messages and print output, so it must run before any of those paths.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
[global::System.Serializable]
public class ACClearAttrs : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName acIssuer;
		public global::com.garlabex.asn1j.runtime.Asn1Integer acSerial;
		/// <summary>
		/// All three fields are required: encode throws if any is null, while print just skips a
		/// null field.
		/// </summary>
		public _SeqOfAttribute attrs;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
private static string[] ElementNames;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::System.Runtime.CompilerServices.SpecialName]
public static void InitializeStatics() {}
		/// <summary>
		/// Clears every field; decode calls this first so no value from an earlier decode survives.
		/// </summary>
		public virtual void init()
		{
			acIssuer = null;
			acSerial = null;
			attrs = null;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public ACClearAttrs()
		{
			{
				init();
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public ACClearAttrs(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName acIssuer_, global::com.garlabex.asn1j.runtime.Asn1Integer acSerial_, _SeqOfAttribute attrs_)
		{
			{
				{
					this.acIssuer = acIssuer_;
					this.acSerial = acSerial_;
					this.attrs = attrs_;
				}
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public ACClearAttrs(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName acIssuer_, long acSerial_, _SeqOfAttribute attrs_)
		{
			unchecked 
			{
				{
					this.acIssuer = acIssuer_;
					// The long is wrapped in an Asn1Integer, so both constructors leave acSerial
					// in the same form.
					this.acSerial = new global::com.garlabex.asn1j.runtime.Asn1Integer(acSerial_);
					this.attrs = attrs_;
				}
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.Throws(new[] {  "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging the outer SEQUENCE tag is matched here and its length read;
			// otherwise the caller supplies the content length.
			int len = @explicit ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.UNIVERSAL_CONSTRUCTED_SEQUENCE) : implicitLength;
			// If a later field is missing, the exception leaves the fields decoded before it set.
			this.init();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext di = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, len);
			global::com.garlabex.asn1j.runtime.IntHolder lenHolder1 = new global::com.garlabex.asn1j.runtime.IntHolder();
			if (!di.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag tagId0 = buffer.peekTag();
				// These are context-specific tags 0 to 8 (class 0x80): 0, 3, 4 and 5 are accepted
				// only as constructed (0x20), and 1, 2, 6, 7 and 8 only as primitive (0x0). Any
				// other first tag means acIssuer is absent.
				if (tagId0.equals((short) 0x80, (short) 0x20, 0) || tagId0.equals((short) 0x80, (short) 0x0, 1) || tagId0.equals((short) 0x80, (short) 0x0, 2) || tagId0.equals((short) 0x80, (short) 0x20, 3) || tagId0.equals((short) 0x80, (short) 0x20, 4) || tagId0.equals((short) 0x80, (short) 0x20, 5) || tagId0.equals((short) 0x80, (short) 0x0, 6) || tagId0.equals((short) 0x80, (short) 0x0, 7) || tagId0.equals((short) 0x80, (short) 0x0, 8))
				{
					acIssuer = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName();
					this.acIssuer.decode(buffer, true, lenHolder1.value);
				}
				else
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[3]);
				}
			}
			else
			{
				// An empty SEQUENCE also fails on the first required field.
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[3]);
			}
			// Matches a universal primitive tag 2 (INTEGER) and stores the element length in
			// lenHolder1 for the decode call.
			if (di.matchElemTag(0, 0, 2, lenHolder1, false))
			{
				acSerial = new global::com.garlabex.asn1j.runtime.Asn1Integer();
				this.acSerial.decode(buffer, true, lenHolder1.value);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[0]);
			}
			// Matches a universal constructed tag 16 (SEQUENCE) for attrs.
			if (di.matchElemTag(0, 0x20, 16, lenHolder1, false))
			{
				attrs = new _SeqOfAttribute();
				this.attrs.decode(buffer, true, lenHolder1.value);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[1]);
			}
			// If content remains after the three fields and it starts with another INTEGER or
			// SEQUENCE, that element is out of order. Other leftover tags raise no error here.
			if (!di.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag tagId0 = buffer.peekTag();
				if (tagId0.equals((short) 0x0, (short) 0x0, 2) || tagId0.equals((short) 0x0, (short) 0x20, 16
					))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.Throws(new[] {  "com.garlabex.asn1j.runtime.Asn1Exception" })]
public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The fields go in reverse of the decode order, and the header is added after the
			// content it covers, which suits a buffer filled from the end. For example, with attrs
			// 20 bytes, acSerial 3 and acIssuer 10, totalLen is 33, and a two-byte tag and length
			// make the return value 35.
			int totalLen = 0;
			int codeLen;
			if (this.attrs != null)
			{
				codeLen = this.attrs.encode(buffer, true);
				totalLen += codeLen;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[1]);
			}
			if (this.acSerial != null)
			{
				codeLen = this.acSerial.encode(buffer, true);
				totalLen += codeLen;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[0]);
			}
			if (this.acIssuer != null)
			{
				codeLen = acIssuer.encode(buffer, true);
				totalLen += codeLen;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[3]);
			}
			if (@explicit)
			{
				// encodeTagAndLength returns the header size, which is added so the caller gets
				// the full encoded length.
				totalLen += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.UNIVERSAL_CONSTRUCTED_SEQUENCE
					, totalLen);
			}
			return totalLen;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			{
				// The header line and the closing brace use _level, while each non-null field
				// prints one level deeper.
				this.indent(_out, _level);
				_out.println(_varName + ElementNames[2]);
				if (this.acIssuer != null)
				{
					this.acIssuer.print(_out, ElementNames[3], _level + 1);
				}
				if (this.acSerial != null)
				{
					this.acSerial.print(_out, ElementNames[0], _level + 1);
				}
				if (this.attrs != null)
				{
					this.attrs.print(_out, ElementNames[1], _level + 1);
				}
				this.indent(_out, _level);
				_out.println(       "}");
			}
		}
		private static string DecodeName(string encoded)
		{
			// Each character is XORed with one of five keys, chosen by its index modulo 5, so the
			// same routine reverses the transform.
			char[] chars = encoded.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 42;
						break;
					case 1:
						key = 74;
						break;
					case 2:
						key = 105;
						break;
					case 3:
						key = 116;
						break;
					default:
						key = 84;
						break;
				}
				chars[index] = (char) (chars[index] ^ key);
			}
			// Interning makes each decoded name a shared string instance.
			return string.Intern(new string(chars));
		}
		static ACClearAttrs()
		{
			string[] text = new string[]
						{
														"K):\u0011&C+\u0005",
														"K>\u001D\u0006'",
														"\n1",
														"K) \u0007'_/\u001B"
						};
			string[] array = text;
			array[0] = DecodeName(text[0]);
			array[1] = DecodeName(text[1]);
			array[2] = DecodeName(text[2]);
			array[3] = DecodeName(text[3]);
			ElementNames = array;
			// This runs once, after ElementNames is assigned, and passes
			// AttrCertByteData.PayloadBytes to Asn1Type.setKey.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttrCertByteData.PayloadBytes);
		}
		[global::IKVM.Attributes.HideFromJava]
protected ACClearAttrs(global::System.Runtime.Serialization.SerializationInfo p0, global::System.Runtime.Serialization.StreamingContext p1)	: base(p0, p1)
		{
		}
	}
}
