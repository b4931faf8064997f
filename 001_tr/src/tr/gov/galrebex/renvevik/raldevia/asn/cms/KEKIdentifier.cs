using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	/// <summary>
	/// KEKIdentifier ::= SEQUENCE { keyIdentifier OCTET STRING, date GeneralizedTime OPTIONAL, other OtherKeyAttribute OPTIONAL } (RFC 5652 6.2.3).
	/// </summary>
	[Serializable]
	public class KEKIdentifier : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1OctetString keyIdentifier;
		public Asn1GeneralizedTime date;
		public OtherKeyAttribute other;

		public KEKIdentifier()
		{
			init();
		}

		public KEKIdentifier(Asn1OctetString keyIdentifier_, Asn1GeneralizedTime date_, OtherKeyAttribute other_)
		{
			keyIdentifier = keyIdentifier_;
			date = date_;
			other = other_;
		}

		public KEKIdentifier(Asn1OctetString keyIdentifier_)
		{
			keyIdentifier = keyIdentifier_;
		}

		public virtual void init()
		{
			keyIdentifier = null;
			date = null;
			other = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (context.matchElemTag(0, 0, 4, elemLen, false))
			{
				keyIdentifier = new Asn1OctetString();
				keyIdentifier.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "keyIdentifier");
			}

			if (context.matchElemTag(0, 0, 24, elemLen, false))
			{
				date = new Asn1GeneralizedTime();
				date.decode(buffer, true, elemLen.value);
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				other = new OtherKeyAttribute();
				other.decode(buffer, true, elemLen.value);
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 4) || tag.equals(0, 0, 24) || tag.equals(0, 32, 16))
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
			if (other != null)
			{
				elemLen = other.encode(buffer, true);
				length += elemLen;
			}
			if (date != null)
			{
				elemLen = date.encode(buffer, true);
				length += elemLen;
			}
			if (keyIdentifier != null)
			{
				elemLen = keyIdentifier.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("keyIdentifier");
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
			if (keyIdentifier != null)
			{
				keyIdentifier.print(_out, "keyIdentifier", _level + 1);
			}
			if (date != null)
			{
				date.print(_out, "date", _level + 1);
			}
			if (other != null)
			{
				other.print(_out, "other", _level + 1);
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
			KEKIdentifier other = obj as KEKIdentifier;
			if (other == null)
			{
				return false;
			}
			if (keyIdentifier == null ? other.keyIdentifier != null : !keyIdentifier.equals(other.keyIdentifier))
			{
				return false;
			}
			if (date == null ? other.date != null : !date.equals(other.date))
			{
				return false;
			}
			if (other == null ? other.other != null : !other.equals(other.other))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (keyIdentifier != null)
			{
				hash = 31 * hash + keyIdentifier.hashCode();
			}
			if (date != null)
			{
				hash = 31 * hash + date.hashCode();
			}
			if (other != null)
			{
				hash = 31 * hash + other.hashCode();
			}
			return hash;
		}

		static KEKIdentifier()
		{
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		[HideFromJava]
		protected KEKIdentifier(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
