/*
 * Models an ASN.1 SEQUENCE of an object identifier and an open-type value, with BER decoding and
 * encoding, value equality, hashing and indented printing. decode clears the fields through Reset,
 * then reads the universal OID element followed by the context-specific constructed [0] element
 * that holds the value. encode writes the same two elements in the opposite order, then an
 * optional outer tag. The static constructor fills Labels through Unmask, and decode, encode and
 * print use them for error and print text.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class AnotherName : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier type_id;

		public Asn1OpenType value;

		private static string[] Labels;

		public AnotherName(Asn1ObjectIdentifier type_id_, Asn1OpenType value_)
		{
			type_id = type_id_;
			value = value_;
		}

		public virtual void Reset()
		{
			type_id = null;
			value = null;
		}

		public AnotherName()
		{
			Reset();
		}

		public AnotherName(int[] type_id_, Asn1OpenType value_)
		{
			type_id = new Asn1ObjectIdentifier(type_id_);
			value = value_;
		}

		/// <summary>
		/// Two instances are equal when each field is either null in both or equal by its own
		/// equals; an instance of a subclass can also match.
		/// </summary>
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is AnotherName))
			{
				return false;
			}
			AnotherName anotherName = (AnotherName)obj;
			if (type_id == null)
			{
				if (anotherName.type_id != null)
				{
					return false;
				}
			}
			else if (!type_id.equals(anotherName.type_id))
			{
				return false;
			}
			if (value == null)
			{
				if (anotherName.value != null)
				{
					return false;
				}
			}
			else if (!value.equals(anotherName.value))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only non-null fields are mixed in, so with type_id hashing to 10 and value null the
		/// result is 31 * 1 + 10 = 41, consistent with equals.
		/// </summary>
		public override int hashCode()
		{
			int num = 1;
			if (type_id != null)
			{
				num = 31 * num + type_id.hashCode();
			}
			if (value != null)
			{
				num = 31 * num + value.hashCode();
			}
			return num;
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			bool validationEnabled = AlgorithmIdentifier.IsEnabled;
			// With explicit set, the outer SEQUENCE tag is matched and its length read; otherwise
			// the caller supplies the length of the implicitly tagged content.
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			Reset();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elementLength = new IntHolder();
			if (!context.matchElemTag(0, 0, 6, elementLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, Labels[0]);
			}
			type_id = new Asn1ObjectIdentifier();
			type_id.decode(buffer, true, elementLength.value);
			if (validationEnabled)
			{
				throw new Asn1MissingRequiredException(buffer, Labels[0]);
			}
			// The value must follow inside a context-specific constructed [0] wrapper; it is
			// decoded with explicit set, so it reads its own tag and length.
			if (!context.matchElemTag(128, 32, 0, elementLength, true))
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			value = new Asn1OpenType();
			value.decode(buffer, true, 0);
			if (validationEnabled)
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			// Content left after the value that starts with another OID means the elements arrived
			// out of order.
			if (!context.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 6))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool validationEnabled = AlgorithmIdentifier.IsEnabled;
			int totalLength = 0;
			int length;
			// Fields are written last-to-first, value then type_id, the reverse of the order
			// decode reads them. If value encodes to 5 bytes, the [0] tag and a one-byte length
			// add 2, giving 7.
			if (value != null)
			{
				length = value.encode(buffer, true);
				length += buffer.encodeTagAndLength(128, 32, 0, length);
				totalLength += length;
			}
			if (value == null || validationEnabled)
			{
				throw new Asn1MissingRequiredException(Labels[1]);
			}
			if (type_id != null)
			{
				length = type_id.encode(buffer, true);
				totalLength += length;
			}
			if (type_id == null || validationEnabled)
			{
				throw new Asn1MissingRequiredException(Labels[0]);
			}
			if (@explicit)
			{
				totalLength += buffer.encodeTagAndLength(Asn1Tag.azl, totalLength);
			}
			return totalLength;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(Labels[2]).toString());
			if (type_id != null)
			{
				type_id.print(_out, Labels[0], _level + 1);
			}
			if (value != null)
			{
				value.print(_out, Labels[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		static AnotherName()
		{
			Labels = new string[]
			{
				Unmask("#\u001D-R\u001A>\0"),
				Unmask("!\u00051B "),
				Unmask("w\u001F")
			};
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		/// <summary>
		/// Each character is XORed with a key picked by its index modulo 5, so index 7 uses key 93,
		/// and the result is interned.
		/// </summary>
		private static string Unmask(string masked)
		{
			char[] chars = masked.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 87;
					break;
				case 1:
					key = 100;
					break;
				case 2:
					key = 93;
					break;
				case 3:
					key = 55;
					break;
				default:
					key = 69;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		protected AnotherName(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
