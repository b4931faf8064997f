using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	/// <summary>
	/// EncapsulatedContentInfo ::= SEQUENCE { eContentType ContentType, eContent [0] EXPLICIT OCTET STRING OPTIONAL } (RFC 5652 5.2).
	/// </summary>
	[Serializable]
	public class EncapsulatedContentInfo : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier eContentType;
		public Asn1OctetString eContent;

		public EncapsulatedContentInfo()
		{
			init();
		}

		public EncapsulatedContentInfo(Asn1ObjectIdentifier eContentType_, Asn1OctetString eContent_)
		{
			eContentType = eContentType_;
			eContent = eContent_;
		}

		public EncapsulatedContentInfo(Asn1ObjectIdentifier eContentType_)
		{
			eContentType = eContentType_;
		}

		public virtual void init()
		{
			eContentType = null;
			eContent = null;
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
				eContentType = new Asn1ObjectIdentifier();
				eContentType.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "eContentType");
			}

			if (context.matchElemTag(128, 32, 0, elemLen, true))
			{
				int start = buffer.getByteCount();
				eContent = new Asn1OctetString();
				eContent.decode(buffer, true, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
				else if (buffer.getByteCount() - start != elemLen.value)
				{
					throw new Asn1InvalidLengthException();
				}
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 6) || tag.equals(128, 32, 0))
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
			if (eContent != null)
			{
				elemLen = eContent.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 0, elemLen);
				length += elemLen;
			}
			if (eContentType != null)
			{
				elemLen = eContentType.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("eContentType");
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
			if (eContentType != null)
			{
				eContentType.print(_out, "eContentType", _level + 1);
			}
			if (eContent != null)
			{
				eContent.print(_out, "eContent", _level + 1);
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
			EncapsulatedContentInfo other = obj as EncapsulatedContentInfo;
			if (other == null)
			{
				return false;
			}
			if (eContentType == null ? other.eContentType != null : !eContentType.equals(other.eContentType))
			{
				return false;
			}
			if (eContent == null ? other.eContent != null : !eContent.equals(other.eContent))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (eContentType != null)
			{
				hash = 31 * hash + eContentType.hashCode();
			}
			if (eContent != null)
			{
				hash = 31 * hash + eContent.hashCode();
			}
			return hash;
		}

		static EncapsulatedContentInfo()
		{
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		[HideFromJava]
		protected EncapsulatedContentInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
