using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	/// <summary>
	/// OtherRecipientInfo ::= SEQUENCE { oriType OBJECT IDENTIFIER, oriValue ANY } (RFC 5652 6.2.5).
	/// </summary>
	[Serializable]
	public class OtherRecipientInfo : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier oriType;
		public Asn1OpenType oriValue;

		public OtherRecipientInfo()
		{
			init();
		}

		public OtherRecipientInfo(Asn1ObjectIdentifier oriType_, Asn1OpenType oriValue_)
		{
			oriType = oriType_;
			oriValue = oriValue_;
		}

		public virtual void init()
		{
			oriType = null;
			oriValue = null;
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
				oriType = new Asn1ObjectIdentifier();
				oriType.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "oriType");
			}

			if (!context.expired())
			{
				oriValue = new Asn1OpenType();
				oriValue.decode(buffer, true, 0);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "oriValue");
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 6))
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
			if (oriValue != null)
			{
				elemLen = oriValue.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("oriValue");
			}
			if (oriType != null)
			{
				elemLen = oriType.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("oriType");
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
			if (oriType != null)
			{
				oriType.print(_out, "oriType", _level + 1);
			}
			if (oriValue != null)
			{
				oriValue.print(_out, "oriValue", _level + 1);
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
			OtherRecipientInfo other = obj as OtherRecipientInfo;
			if (other == null)
			{
				return false;
			}
			if (oriType == null ? other.oriType != null : !oriType.equals(other.oriType))
			{
				return false;
			}
			if (oriValue == null ? other.oriValue != null : !oriValue.equals(other.oriValue))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (oriType != null)
			{
				hash = 31 * hash + oriType.hashCode();
			}
			if (oriValue != null)
			{
				hash = 31 * hash + oriValue.hashCode();
			}
			return hash;
		}

		static OtherRecipientInfo()
		{
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		[HideFromJava]
		protected OtherRecipientInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
