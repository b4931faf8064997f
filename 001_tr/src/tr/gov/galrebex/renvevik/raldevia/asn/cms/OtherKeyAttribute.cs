/*
 * Holds a required object identifier and an optional open-type value, and converts them to and
 * from BER. decode reads the identifier, reads the open type if content remains, and rejects a
 * second identifier; encode writes both back and adds the outer tag when explicit. Both work on
 * the two public fields, which init clears before each decode. The names used in errors and
 * printing come from a table built once when the class loads.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;

#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class OtherKeyAttribute : Asn1Type
	{
		/// <summary>
		/// Fills A with the three names and hands CmsConstants.ConstantBytes to Asn1Type.setKey
		/// before any instance is used.
		/// </summary>
		static OtherKeyAttribute()
		{
			string[] array = new string[3];
			array[0] = DecodeText("r}p]$mj@x");
			array[1] = DecodeText("r}p]$mj");
			array[2] = DecodeText("9c");
			OtherKeyAttribute.A = array;
			Asn1Type.setKey(CmsConstants.ConstantBytes);
		}

		/// <summary>
		/// Each character is XORed with a key chosen by its position modulo 5, so index 7 uses key
		/// 9; the result is interned.
		/// </summary>
		private static string DecodeText(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
				case 0:
					key = 25;
					break;
				case 1:
					key = 24;
					break;
				case 2:
					key = 9;
					break;
				case 3:
					key = 28;
					break;
				default:
					key = 80;
					break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// The body is empty, but calling it forces the static constructor to run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureStaticInit()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OtherKeyAttribute()
		{
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length;
			// When explicit, the outer tag is matched here and its length is read; otherwise the
			// caller supplies the length.
			if (!@explicit)
			{
				length = implicitLength;
			}
			else
			{
				length = Asn1Type.matchTag(buffer, Asn1Tag.azl);
			}
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();
			// The identifier must come first as universal tag 6; if it is missing, decoding fails
			// and names A[0].
			if (context.matchElemTag(0, 0, 6, elemLength, false))
			{
				keyAttrId = new Asn1ObjectIdentifier();
				keyAttrId.decode(buffer, true, elemLength.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, OtherKeyAttribute.A[0]);
			}
			// The open type is read only while the context still has bytes, so it may be absent.
			if (!context.expired())
			{
				keyAttr = new Asn1OpenType();
				keyAttr.decode(buffer, true, 0);
			}
			// An identifier after the open type is out of order and is rejected.
			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 6))
				{
					throw new Asn1SeqOrderException();
				}
			}
			// A length of -9999 on an explicit decode means the closing tag azk must also be
			// matched.
			if (@explicit && length == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.azk);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Parts are written in the reverse of decode order, and their summed size becomes the
			// length for the outer tag.
			int num2 = 0;
			if (keyAttr != null)
			{
				int num3 = keyAttr.encode(buffer, true);
				num2 += num3;
			}
			if (keyAttrId != null)
			{
				int num3 = keyAttrId.encode(buffer, true);
				num2 += num3;
			}
			else
			{
				throw new Asn1MissingRequiredException(OtherKeyAttribute.A[0]);
			}
			if (@explicit)
			{
				num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
			}
			return num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Prints the name followed by A[2], then each set field one level deeper, then a
			// closing brace.
			_out.println(new StringBuilder().append(_varName).append(OtherKeyAttribute.A[2]).toString());
			if (keyAttrId != null)
			{
				keyAttrId.print(_out, OtherKeyAttribute.A[0], _level + 1);
			}
			if (keyAttr != null)
			{
				keyAttr.print(_out, OtherKeyAttribute.A[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		public virtual void init()
		{
			keyAttrId = null;
			keyAttr = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OtherKeyAttribute(Asn1ObjectIdentifier keyAttrId_, Asn1OpenType keyAttr_)
		{
			keyAttrId = keyAttrId_;
			keyAttr = keyAttr_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OtherKeyAttribute(Asn1ObjectIdentifier keyAttrId_)
		{
			keyAttrId = keyAttrId_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OtherKeyAttribute(int[] keyAttrId_, Asn1OpenType keyAttr_)
		{
			keyAttrId = new Asn1ObjectIdentifier(keyAttrId_);
			keyAttr = keyAttr_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OtherKeyAttribute(int[] keyAttrId_)
		{
			keyAttrId = new Asn1ObjectIdentifier(keyAttrId_);
		}

		[HideFromJava]
		protected OtherKeyAttribute(SerializationInfo A_0, StreamingContext A_1)
			: base(A_0, A_1)
		{
		}

		private static string[] A;

		public Asn1ObjectIdentifier keyAttrId;

		public Asn1OpenType keyAttr;

		private const long serialVersionUID = 55L;
	}
}
