/*
 * Holds an elliptic-curve private key structure and converts it to and from BER. The structure is
 * a sequence of an INTEGER version that must equal 1, an OCTET STRING private key, an optional
 * context-specific constructed [0] parameters element and an optional context-specific primitive
 * [1] BIT STRING public key. decode resets the fields through init, then reads the elements in
 * that order within the sequence length, while encode writes them in reverse order and sums their
 * lengths. print walks the same fields, and the static constructor fills the Texts labels shared
 * by print and the exceptions.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.asn.Pkcs1Pkcs8
{
	[Serializable]
	public class ECPrivateKey : com.garlabex.asn1j.runtime.Asn1Type
	{
		public static void ResetStatics()
		{
		}
		/// <summary>
		/// Clears every field so a reused instance keeps nothing from an earlier decode; decode
		/// calls it before reading.
		/// </summary>
		public virtual void init()
		{
			version = default(ECPrivateKey_version);
			privateKey = null;
			parameters = null;
			publicKey = null;
		}
		public ECPrivateKey()
		{
			init();
		}
		public ECPrivateKey(ECPrivateKey_version version_, com.garlabex.asn1j.runtime.Asn1OctetString privateKey_, com.garlabex.asn1j.runtime.Asn1OpenType parameters_, com.garlabex.asn1j.runtime.Asn1BitString publicKey_)
		{
			version = version_;
			privateKey = privateKey_;
			parameters = parameters_;
			publicKey = publicKey_;
		}
		/// <summary>
		/// Leaves parameters and publicKey null, so encode omits both optional elements.
		/// </summary>
		public ECPrivateKey(ECPrivateKey_version version_, com.garlabex.asn1j.runtime.Asn1OctetString privateKey_)
		{
			version = version_;
			privateKey = privateKey_;
		}
		/// <summary>
		/// Wraps the raw version and key bytes in their ASN.1 types; the optional elements are
		/// stored as given and may be null.
		/// </summary>
		public ECPrivateKey(long version_, byte[] privateKey_, com.garlabex.asn1j.runtime.Asn1OpenType parameters_, com.garlabex.asn1j.runtime.Asn1BitString publicKey_)
		{
			version = new ECPrivateKey_version(version_);
			privateKey = new com.garlabex.asn1j.runtime.Asn1OctetString(privateKey_);
			parameters = parameters_;
			publicKey = publicKey_;
		}
		public ECPrivateKey(long version_, byte[] privateKey_)
		{
			version = new ECPrivateKey_version(version_);
			privateKey = new com.garlabex.asn1j.runtime.Asn1OctetString(privateKey_);
		}
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length;
			// With explicit set, the outer sequence tag is matched here and its length read;
			// otherwise the caller has already consumed the tag and passes the length in.
			if (@explicit)
			{
				length = com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl);
			}
			else
			{
				length = implicitLength;
			}
			init();
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			com.garlabex.asn1j.runtime.IntHolder elemLength = new com.garlabex.asn1j.runtime.IntHolder();
			// Tag (0,0,2) is a universal INTEGER; without it decoding stops with only init's
			// defaults set.
			if (!context.matchElemTag(0, 0, 2, elemLength, false))
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Texts[0]);
			}
			version = new ECPrivateKey_version();
			version.decode(buffer, true, elemLength.@value);
			// Any version other than 1 is rejected, so a decoded 0 raises a constraint violation
			// carrying that value.
			if (version.@value != 1L)
			{
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[2], version.@value);
			}
			if (!context.matchElemTag(0, 0, 4, elemLength, false))
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Texts[1]);
			}
			privateKey = new com.garlabex.asn1j.runtime.Asn1OctetString();
			privateKey.decode(buffer, true, elemLength.@value);
			// Each optional element is probed in turn, and an absent one leaves its field null.
			if (context.matchElemTag(128, 32, 0, elemLength, true))
			{
				parameters = new com.garlabex.asn1j.runtime.Asn1OpenType();
				parameters.decode(buffer, true, 0);
			}
			if (context.matchElemTag(128, 0, 1, elemLength, true))
			{
				// The public key's tag is already consumed, so the bytes read are compared with
				// the declared length to reject content that does not fill it exactly.
				int byteCount = buffer.getByteCount();
				publicKey = new com.garlabex.asn1j.runtime.Asn1BitString();
				publicKey.decode(buffer, false, elemLength.@value);
				int consumed = buffer.getByteCount() - byteCount;
				if (consumed != elemLength.@value && elemLength.@value != -9999)
				{
					throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
				}
			}
			// Once the sequence length is used up decoding ends; otherwise a leftover INTEGER,
			// OCTET STRING or [1] tag means elements came out of order, while any other trailing
			// tag is left unread.
			if (context.expired())
			{
				return;
			}
			com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
			if (asn1Tag.equals(0, 0, 2) || asn1Tag.equals(0, 0, 4) || asn1Tag.equals(128, 0, 1))
			{
				throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
			}
		}
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			int elemLength;
			// Each optional element adds its content length plus its tag-and-length header to the
			// total.
			if (publicKey != null)
			{
				elemLength = publicKey.encode(buffer, false);
				elemLength += buffer.encodeTagAndLength(128, 0, 1, elemLength);
				length += elemLength;
			}
			if (parameters != null)
			{
				elemLength = parameters.encode(buffer, false);
				elemLength += buffer.encodeTagAndLength(128, 32, 0, elemLength);
				length += elemLength;
			}
			// Required fields are checked only when reached, so a null privateKey fails after the
			// optional elements are already in the buffer.
			if (privateKey == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Texts[1]);
			}
			elemLength = privateKey.encode(buffer, true);
			length += elemLength;
			if (version == null)
			{
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Texts[0]);
			}
			// Applies the same version rule as decode.
			if (version.@value != 1L)
			{
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(Texts[2], version.@value);
			}
			elemLength = version.encode(buffer, true);
			length += elemLength;
			// The sequence header covers the summed length of all elements and is added to the
			// returned total.
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, length);
			}
			return length;
		}
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			// Prints the name line, each non-null field one level deeper, then a closing brace at
			// the starting level.
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(Texts[5]).toString());
			if (version != null)
			{
				version.print(_out, Texts[0], _level + 1);
			}
			if (privateKey != null)
			{
				privateKey.print(_out, Texts[1], _level + 1);
			}
			if (parameters != null)
			{
				parameters.print(_out, Texts[4], _level + 1);
			}
			if (publicKey != null)
			{
				publicKey.print(_out, Texts[3], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		public ECPrivateKey_version version;
		public com.garlabex.asn1j.runtime.Asn1OctetString privateKey;
		public com.garlabex.asn1j.runtime.Asn1OpenType parameters;
		public com.garlabex.asn1j.runtime.Asn1BitString publicKey;
		private const long serialVersionUID = 55L;
		private static string[] Texts;
		/// <summary>
		/// Fills the Texts labels before anything uses them, then passes the table bytes to the
		/// runtime's setKey.
		/// </summary>
		static ECPrivateKey()
		{
			string[] array = new string[6];
			array[0] = Decode("");
			array[1] = Decode("");
			array[2] = Decode("");
			array[3] = Decode("/\u001E_{\u0013< Xn");
			array[4] = Decode("/\nOv\u0017:\u001FXe\t");
			array[5] = Decode("\u007F\u0010");
			Texts = array;
			com.garlabex.asn1j.runtime.Asn1Type.setKey(Pkcs1Pkcs8Table.Bytes);
		}
		/// <summary>
		/// XORs each character with a key value chosen by its position and interns the result.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				chars[index] = (char)(chars[index] ^ KeyAt(index));
			}
			return string.Intern(new string(chars));
		}
		private static int KeyAt(int index)
		{
			// The key repeats every five positions, so index 7 uses the value for 7 % 5 = 2, which
			// is 61.
			switch (index % 5)
			{
				case 0:
					return 95;
				case 1:
					return 107;
				case 2:
					return 61;
				case 3:
					return 23;
				default:
					return 122;
			}
		}
		/// <summary>
		/// Serialization constructor whose body adds nothing beyond the base constructor call.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected ECPrivateKey(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
