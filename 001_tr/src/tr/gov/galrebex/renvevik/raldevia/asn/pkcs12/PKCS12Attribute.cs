using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs12
{
	/// <summary>
	/// PKCS12Attribute ::= SEQUENCE { attrId ATTRIBUTE.&id, attrValues SET OF ATTRIBUTE.&Type } (RFC 7292 4.2).
	/// </summary>
	[Serializable]
	public class PKCS12Attribute : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier attrId;
		public PKCS12Attribute_attrValues attrValues;

		public PKCS12Attribute()
		{
			init();
		}

		public PKCS12Attribute(Asn1ObjectIdentifier attrId_, PKCS12Attribute_attrValues attrValues_)
		{
			attrId = attrId_;
			attrValues = attrValues_;
		}

		public virtual void init()
		{
			attrId = null;
			attrValues = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (context.matchElemTag(0, 0, 6, elemLen, false))
			{
				attrId = new Asn1ObjectIdentifier();
				attrId.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "attrId");
			}

			if (context.matchElemTag(0, 32, 17, elemLen, false))
			{
				attrValues = new PKCS12Attribute_attrValues();
				attrValues.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "attrValues");
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 6) || tag.equals(0, 32, 17))
				{
					throw new Asn1SeqOrderException();
				}
			}
			if (@explicit && length == -9999)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			int elemLen;
			if (attrValues != null)
			{
				elemLen = attrValues.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("attrValues");
			}
			if (attrId != null)
			{
				elemLen = attrId.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("attrId");
			}
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, length);
			}
			return length;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + " {");
			if (attrId != null)
			{
				attrId.print(_out, "attrId", _level + 1);
			}
			if (attrValues != null)
			{
				attrValues.print(_out, "attrValues", _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			PKCS12Attribute other = obj as PKCS12Attribute;
			if (other == null)
			{
				return false;
			}
			if (attrId == null ? other.attrId != null : !attrId.equals(other.attrId))
			{
				return false;
			}
			if (attrValues == null ? other.attrValues != null : !attrValues.equals(other.attrValues))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (attrId != null)
			{
				hash = 31 * hash + attrId.hashCode();
			}
			if (attrValues != null)
			{
				hash = 31 * hash + attrValues.hashCode();
			}
			return hash;
		}

		static PKCS12Attribute()
		{
			Asn1Type.setKey(Pkcs12ByteData.Bytes);
		}

		[HideFromJava]
		protected PKCS12Attribute(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
