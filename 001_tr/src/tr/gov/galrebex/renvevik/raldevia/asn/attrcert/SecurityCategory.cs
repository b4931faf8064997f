/*
 * Holds an ASN.1 pair of an object identifier and an open-type value, and converts it to and from
 * BER. decode reads the identifier under context tag [0] and then the value under constructed
 * context tag [1]. encode writes them in the reverse order and throws if either field is null.
 * print writes an indented text dump. decode, encode and print all index into ElementNames, which
 * the static constructor fills.
 */
#pragma warning disable 1591, 0168, 0219

namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	[System.Serializable()]
	public class SecurityCategory : global::com.garlabex.asn1j.runtime.Asn1Type
	{
		/// <summary>
		/// Calling this runs the static constructor first if it has not yet run, which fills
		/// ElementNames and sets the runtime key.
		/// </summary>
		public static void EnsureTypeInitialized()
		{
		}

		public SecurityCategory()
		{
			ResetFields();
		}

		/// <summary>
		/// Builds the identifier from its arc array.
		/// </summary>
		public SecurityCategory(int[] type_, global::com.garlabex.asn1j.runtime.Asn1OpenType value_)
		{
			type = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(type_);
			value = value_;
		}

		public virtual void ResetFields()
		{
			type = null;
			value = null;
		}

		public SecurityCategory(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier type_, global::com.garlabex.asn1j.runtime.Asn1OpenType value_)
		{
			type = type_;
			value = value_;
		}

		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit
			, int implicitLength)
		{
			// In explicit mode, the outer tag is matched and its length is used as the content
			// length. Otherwise the caller passes in the length.
			int intSel = @explicit ? (matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag
				.azl)) : (implicitLength);
			// Clears the fields so that a reused instance does not keep values from an earlier
			// decode.
			ResetFields();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext
				(buffer, intSel);
			global::com.garlabex.asn1j.runtime.IntHolder _lenOfLVT = new global::com.garlabex.asn1j.runtime.IntHolder();
			if (context.matchElemTag((short)128, (short)0, 0, _lenOfLVT, true))
			{
				int bytesDecoded = buffer.getByteCount();
				type = new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier();
				type.decode(buffer, false, _lenOfLVT.value);
				bytesDecoded = buffer.getByteCount() - bytesDecoded;
				// The decoded byte count must equal the declared length, unless that length is
				// -9999.
				if (bytesDecoded != _lenOfLVT.value && _lenOfLVT.value != -9999)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[0]);
			}
			if (context.matchElemTag((short)128, (short)32, 1, _lenOfLVT, true))
			{
				value = new global::com.garlabex.asn1j.runtime.Asn1OpenType();
				// The open type is decoded with explicit set to true and length 0, so it reads its
				// own tag and length.
				value.decode(buffer, true, 0);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer);
			}
			// If content remains and the next tag is [0] again, the elements are out of order and
			// decode throws.
			if (!context.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
				if (tag.equals((short)128, (short)0, 0))
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}

		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer
			, bool @explicit)
		{
			int xxelemLen;
			int totalEncodedLen = 0;
			if (value != null)
			{
				// Each tag and length is written after its content, using the content length just
				// measured. This matches a buffer that is filled from the end, so the value is
				// written before the identifier.
				xxelemLen = value.encode(buffer, true);
				xxelemLen += buffer.encodeTagAndLength((short)128, (short)32, 1, xxelemLen);
				totalEncodedLen += xxelemLen;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[1]);
			}
			if (type != null)
			{
				xxelemLen = type.encode(buffer, false);
				xxelemLen += buffer.encodeTagAndLength((short)128, (short)0, 0, xxelemLen);
				totalEncodedLen += xxelemLen;
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[0]);
			}
			// The outer tag wraps the summed length of both elements.
			if (@explicit)
			{
				totalEncodedLen += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag
					.azl, totalEncodedLen);
			}
			return totalEncodedLen;
		}

		public override void print(global::java.io.PrintStream _out, string _varName, int 
			_level)
		{
			indent(_out, _level);
			// Prints the variable name with a suffix, then each non-null field one level deeper,
			// then a closing brace.
			_out.println(new java.lang.StringBuilder().append(_varName).append(ElementNames[2]).toString
				());
			if (type != null)
			{
				type.print(_out, ElementNames[0], _level + 1);
			}
			if (value != null)
			{
				value.print(_out, ElementNames[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Index 0 names the identifier and index 1 names the value. Both are used in error
		/// messages.
		/// </summary>
		private static string[] ElementNames;

		private const long serialVersionUID = 55L;

		public global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier type;

		public global::com.garlabex.asn1j.runtime.Asn1OpenType value;

		protected SecurityCategory(global::System.Runtime.Serialization.SerializationInfo
			 info, global::System.Runtime.Serialization.StreamingContext context) : base(info
			, context)
		{
		}

		private static string RevealName(string text)
		{
			// XORs each character with one of five masks chosen by index % 5. For example, index 7
			// gives 7 % 5 = 2, so the mask is 79. Applying the same masks twice restores the
			// input.
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 24;
						break;
					case 1:
						mask = 25;
						break;
					case 2:
						mask = 79;
						break;
					case 3:
						mask = 108;
						break;
					default:
						mask = 110;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static SecurityCategory()
		{
			ElementNames = new string[] { RevealName("l`?\t"), RevealName("nx#\u0019\u000B"), RevealName("8b") };
			// Passes the byte table from AttrCertByteData to the runtime.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttrCertByteData
				.PayloadBytes);
		}
	}
}
