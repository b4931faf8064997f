/*
 * Holds one attribute as an object identifier paired with a set of values, and converts it to and
 * from BER. Decoding reads the identifier and then the set, both required, and rejects trailing
 * content that starts with either tag. Encoding writes the same two fields in reverse order and
 * adds the outer tag and length when explicit. The static constructor fills the string table A
 * through Unscramble, and encode, decode and print take from A the names they pass to exceptions
 * and print.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class Attribute : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier type;
		public _SetOfAttributeValue values;
		private static string[] A;

		public Attribute()
		{
			init();
		}

		public Attribute(Asn1ObjectIdentifier type_, _SetOfAttributeValue values_)
		{
			this.type = type_;
			this.values = values_;
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging the outer tag is matched and its length is read from the
			// buffer; otherwise the caller supplies the length.
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			// Both fields are reset so nothing from an earlier decode survives a decode that fails
			// partway.
			init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder intHolder = new IntHolder();
			// Universal primitive tag 6 is an OBJECT IDENTIFIER; intHolder receives the element's
			// length.
			if (asn1BerDecodeContext.matchElemTag(0, 0, 6, intHolder, false))
			{
				this.type = new Asn1ObjectIdentifier();
				this.type.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, A[1]);
			}
			// Universal constructed tag 17 is a SET.
			if (asn1BerDecodeContext.matchElemTag(0, 32, 17, intHolder, false))
			{
				this.values = new _SetOfAttributeValue();
				this.values.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, A[0]);
			}
			// Leftover content that starts with either field's tag means a field is repeated or
			// out of order.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 6) || asn1Tag.equals(0, 32, 17))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Fields are written in the reverse of decode order, values first, and num3 adds up
			// the bytes written.
			int num3 = 0;
			if (this.values != null)
			{
				num3 += this.values.encode(buffer, true);
			}
			else
			{
				throw new Asn1MissingRequiredException(A[0]);
			}
			if (this.type != null)
			{
				num3 += this.type.encode(buffer, true);
			}
			else
			{
				throw new Asn1MissingRequiredException(A[1]);
			}
			if (@explicit)
			{
				// The header is written last because its length is the content total in num3.
				num3 += buffer.encodeTagAndLength(Asn1Tag.azl, num3);
			}
			return num3;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + A[2]);
			if (this.type != null)
			{
				this.type.print(_out, A[1], _level + 1);
			}
			if (this.values != null)
			{
				this.values.print(_out, A[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		public virtual void init()
		{
			this.type = null;
			this.values = null;
		}

		public Attribute(int[] type_, _SetOfAttributeValue values_)
		{
			this.type = new Asn1ObjectIdentifier(type_);
			this.values = values_;
		}

		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is Attribute))
			{
				return false;
			}
			Attribute attribute = (Attribute)obj;
			if (this.type == null)
			{
				if (attribute.type != null)
				{
					return false;
				}
			}
			else if (!this.type.equals(attribute.type))
			{
				return false;
			}
			if (this.values == null)
			{
				if (attribute.values != null)
				{
					return false;
				}
			}
			else if (!this.values.equals(attribute.values))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			// Null fields are skipped. For example, a type hash of 5 and a values hash of 7 give
			// 31*1+5=36, then 31*36+7=1123.
			int num = 1;
			if (this.type != null)
			{
				num = 31 * num + this.type.hashCode();
			}
			if (this.values != null)
			{
				num = 31 * num + this.values.hashCode();
			}
			return num;
		}

		static Attribute()
		{
			Attribute.A = new string[3];
			Attribute.A[0] = Unscramble("");
			Attribute.A[1] = Unscramble("\u001AbWz");
			Attribute.A[2] = Unscramble("N`");
			setKey(EncodingKeys.meq);
		}

		/// <summary>
		/// XORs each character with a key chosen by its position modulo 5, cycling through 110, 27,
		/// 39, 31 and 124, then interns the result.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] array = text.ToCharArray();
			for (int i = 0; i < array.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 110;
					break;
				case 1:
					key = 27;
					break;
				case 2:
					key = 39;
					break;
				case 3:
					key = 31;
					break;
				default:
					key = 124;
					break;
				}
				array[i] = (char)(array[i] ^ key);
			}
			return string.Intern(new string(array));
		}

		protected Attribute(System.Runtime.Serialization.SerializationInfo A_0, System.Runtime.Serialization.StreamingContext A_1)
			: base(A_0, A_1)
		{
		}
	}
}
