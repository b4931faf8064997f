using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	/// <summary>
	/// ContentHints ::= SEQUENCE { contentDescription UTF8String (SIZE (1..MAX)) OPTIONAL, contentType ContentType } (RFC 2634 2.9).
	/// </summary>
	[Serializable]
	public class ContentHints : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1UTF8String contentDescription;
		public Asn1ObjectIdentifier contentType;

		public ContentHints()
		{
			init();
		}

		public ContentHints(Asn1UTF8String contentDescription_, Asn1ObjectIdentifier contentType_)
		{
			contentDescription = contentDescription_;
			contentType = contentType_;
		}

		public ContentHints(Asn1ObjectIdentifier contentType_)
		{
			contentType = contentType_;
		}

		public virtual void init()
		{
			contentDescription = null;
			contentType = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (context.matchElemTag(0, 0, 12, elemLen, false))
			{
				contentDescription = new Asn1UTF8String();
				contentDescription.decode(buffer, true, elemLen.value);
			}

			if (context.matchElemTag(0, 0, 6, elemLen, false))
			{
				contentType = new Asn1ObjectIdentifier();
				contentType.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "contentType");
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 12) || tag.equals(0, 0, 6))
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
			if (contentType != null)
			{
				elemLen = contentType.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("contentType");
			}
			if (contentDescription != null)
			{
				elemLen = contentDescription.encode(buffer, true);
				length += elemLen;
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
			if (contentDescription != null)
			{
				contentDescription.print(_out, "contentDescription", _level + 1);
			}
			if (contentType != null)
			{
				contentType.print(_out, "contentType", _level + 1);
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
			ContentHints other = obj as ContentHints;
			if (other == null)
			{
				return false;
			}
			if (contentDescription == null ? other.contentDescription != null : !contentDescription.equals(other.contentDescription))
			{
				return false;
			}
			if (contentType == null ? other.contentType != null : !contentType.equals(other.contentType))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (contentDescription != null)
			{
				hash = 31 * hash + contentDescription.hashCode();
			}
			if (contentType != null)
			{
				hash = 31 * hash + contentType.hashCode();
			}
			return hash;
		}

		static ContentHints()
		{
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		[HideFromJava]
		protected ContentHints(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
