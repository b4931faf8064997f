/*
 * Models an ASN.1 SEQUENCE of two required PrintableString components, type (1 to 8 characters)
 * and value (1 to 128 characters), with BER decoding and encoding, equality, hashing and text
 * printing. Decode reads type and then value from one sequence context and checks each size limit
 * after reading it. Encode works in reverse order: value, then type, then the optional SEQUENCE
 * tag and length, which suits a buffer filled from the back toward the front.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class BuiltInDomainDefinedAttribute : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		public com.garlabex.asn1j.runtime.Asn1PrintableString type;

		public com.garlabex.asn1j.runtime.Asn1PrintableString value;



		/// <summary>
		/// Decode calls this before reading, so fields from an earlier decode don't survive into
		/// the new one.
		/// </summary>
		public virtual void  Reset()
		{
			type = null;
			value = null;
		}

		public BuiltInDomainDefinedAttribute()
		{
			Reset();
		}

		/// <summary>
		/// Stores the given objects as they are; their lengths are checked only when encoding or
		/// decoding.
		/// </summary>
		public BuiltInDomainDefinedAttribute(com.garlabex.asn1j.runtime.Asn1PrintableString type_, com.garlabex.asn1j.runtime.Asn1PrintableString value_)
		{
			type = type_;
			value = value_;
		}

		/// <summary>
		/// Wraps plain strings without checking their length, so an out-of-range string fails only
		/// at encode.
		/// </summary>
		public BuiltInDomainDefinedAttribute(System.String type_, System.String value_)
		{
			type = new com.garlabex.asn1j.runtime.Asn1PrintableString(type_);
			value = new com.garlabex.asn1j.runtime.Asn1PrintableString(value_);
		}

		/// <summary>
		/// Two null components count as equal, while a null on only one side makes the objects
		/// unequal.
		/// </summary>
		public  override bool equals(System.Object obj)
		{
			if (this == obj)
				return true;
			if (!(obj is BuiltInDomainDefinedAttribute))
				return false;
			BuiltInDomainDefinedAttribute lhs = (BuiltInDomainDefinedAttribute) obj;
			if (type != null)
			{
				if (!type.equals(lhs.type))
					return false;
			}
			else if (lhs.type != null)
				return false;
			if (value != null)
			{
				if (!value.equals(lhs.value))
					return false;
			}
			else if (lhs.value != null)
				return false;
			return true;
		}

		/// <summary>
		/// Null components are skipped rather than counted as zero: with both null the result is 1,
		/// and with only value set it is 31 + value.hashCode().
		/// </summary>
		public  override int hashCode()
		{
			int result = 1;
			if (type != null)
				result = 31 * result + type.hashCode();
			if (value != null)
				result = 31 * result + value.hashCode();
			return result;
		}

		/// <summary>
		/// With explicit set, the SEQUENCE tag is matched and its length read from the buffer;
		/// otherwise the caller supplies the content length in implicitLength.
		/// </summary>
		public override void  decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int explicitLength;
			
			if (@explicit)
			{
				explicitLength = matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE);
			}
			else
			{
				explicitLength = implicitLength;
			}
			
			Reset();
			
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext bSequenceCtx = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, explicitLength);
			
			com.garlabex.asn1j.runtime.IntHolder bSequenceLenHld = new com.garlabex.asn1j.runtime.IntHolder();
			// Tag 19, universal and primitive, is the PrintableString tag; the matched element's
			// length is placed in bSequenceLenHld for the decode below.
			if (bSequenceCtx.matchElemTag(com.garlabex.asn1j.runtime.Asn1Tag.UNIV, com.garlabex.asn1j.runtime.Asn1Tag.PRIM, 19, bSequenceLenHld, false))
			{
				// Sequence for the type
				{
					type = new com.garlabex.asn1j.runtime.Asn1PrintableString();
					type.decode(buffer, true, bSequenceLenHld.value);
					// The size limit is applied only after the whole string has been read.
					if (type.getLength() < 1)
					{
						throw new com.garlabex.asn1j.runtime.Asn1ConsVioException("type", type.getLength());
					}
					if (type.getLength() > 8)
					{
						throw new com.garlabex.asn1j.runtime.Asn1ConsVioException("type", type.getLength());
					}
				}
			}
			else
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, "type");
			
			// The same length holder is reused, since the type element has already been consumed.
			if (bSequenceCtx.matchElemTag(com.garlabex.asn1j.runtime.Asn1Tag.UNIV, com.garlabex.asn1j.runtime.Asn1Tag.PRIM, 19, bSequenceLenHld, false))
			{
				// Sequence for the value
				{
					value = new com.garlabex.asn1j.runtime.Asn1PrintableString();
					value.decode(buffer, true, bSequenceLenHld.value);
					if (value.getLength() < 1)
					{
						throw new com.garlabex.asn1j.runtime.Asn1ConsVioException("value", value.getLength());
					}
					if (value.getLength() > 128)
					{
						throw new com.garlabex.asn1j.runtime.Asn1ConsVioException("value", value.getLength());
					}
				}
			}
			else
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, "value");
			
			// Leftover content that starts with another PrintableString is reported as an order
			// error, while leftover content with any other tag is left unread.
			if (!bSequenceCtx.expired())
			{
				if (buffer.peekTag().equals(com.garlabex.asn1j.runtime.Asn1Tag.UNIV, com.garlabex.asn1j.runtime.Asn1Tag.PRIM, 19))
				{
					throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
				}
			}
		}


		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Value is checked and written before type because of the back-to-front order.
			if (value == null)
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException("value");
			if (value.getLength() < 1)
			{
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException("value", value.getLength());
			}
			if (value.getLength() > 128)
			{
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException("value", value.getLength());
			}
			int totalEncodedLen = 0;
			// appending value component...
			int encodedLen = value.encode(buffer, true);
			totalEncodedLen += encodedLen;
			if (type == null)
				throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException("type");
			if (type.getLength() < 1)
			{
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException("type", type.getLength());
			}
			if (type.getLength() > 8)
			{
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException("type", type.getLength());
			}
			// appending type component...
			encodedLen = type.encode(buffer, true);
			totalEncodedLen += encodedLen;
			if (@explicit)
			{
				// The header's own length is added, so the return value counts every byte written.
				totalEncodedLen += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, totalEncodedLen);
			}
			
			return totalEncodedLen;
		}


		/// <summary>
		/// Components are printed one level deeper inside braces, and a null component is left out.
		/// </summary>
		public override void  print(java.io.PrintStream _out, System.String _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + " {");
			if (type != null)
				type.print(_out, "type", _level + 1);
			if (value != null)
				value.print(_out, "value", _level + 1);
			indent(_out, _level);
			_out.println("}");
		}
	}
}
