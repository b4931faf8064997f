using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs12
{
	/// <summary>
	/// SafeBag ::= SEQUENCE { bagId, bagValue [0] EXPLICIT ANY, bagAttributes SET OF PKCS12Attribute OPTIONAL } (RFC 7292 4.2).
	/// </summary>
	[Serializable]
	public class SafeBag : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier bagId;
		public Asn1OpenType bagValue;
		public _SetOfPKCS12Attribute bagAttributes;

		public SafeBag()
		{
			init();
		}

		public SafeBag(Asn1ObjectIdentifier bagId_, Asn1OpenType bagValue_, _SetOfPKCS12Attribute bagAttributes_)
		{
			bagId = bagId_;
			bagValue = bagValue_;
			bagAttributes = bagAttributes_;
		}

		public SafeBag(Asn1ObjectIdentifier bagId_, Asn1OpenType bagValue_)
		{
			bagId = bagId_;
			bagValue = bagValue_;
		}

		public virtual void init()
		{
			bagId = null;
			bagValue = null;
			bagAttributes = null;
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
				bagId = new Asn1ObjectIdentifier();
				bagId.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "bagId");
			}

			if (context.matchElemTag(128, 32, 0, elemLen, true))
			{
				int start = buffer.getByteCount();
				bagValue = new Asn1OpenType();
				bagValue.decode(buffer, true, elemLen.value);
				if (elemLen.value == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
				else if (buffer.getByteCount() - start != elemLen.value)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "bagValue");
			}

			if (context.matchElemTag(0, 32, 17, elemLen, false))
			{
				bagAttributes = new _SetOfPKCS12Attribute();
				bagAttributes.decode(buffer, true, elemLen.value);
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 6) || tag.equals(128, 32, 0) || tag.equals(0, 32, 17))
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
			if (bagAttributes != null)
			{
				elemLen = bagAttributes.encode(buffer, true);
				length += elemLen;
			}
			if (bagValue != null)
			{
				elemLen = bagValue.encode(buffer, true);
				elemLen += buffer.encodeTagAndLength(128, 32, 0, elemLen);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("bagValue");
			}
			if (bagId != null)
			{
				elemLen = bagId.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("bagId");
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
			if (bagId != null)
			{
				bagId.print(_out, "bagId", _level + 1);
			}
			if (bagValue != null)
			{
				bagValue.print(_out, "bagValue", _level + 1);
			}
			if (bagAttributes != null)
			{
				bagAttributes.print(_out, "bagAttributes", _level + 1);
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
			SafeBag other = obj as SafeBag;
			if (other == null)
			{
				return false;
			}
			if (bagId == null ? other.bagId != null : !bagId.equals(other.bagId))
			{
				return false;
			}
			if (bagValue == null ? other.bagValue != null : !bagValue.equals(other.bagValue))
			{
				return false;
			}
			if (bagAttributes == null ? other.bagAttributes != null : !bagAttributes.equals(other.bagAttributes))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (bagId != null)
			{
				hash = 31 * hash + bagId.hashCode();
			}
			if (bagValue != null)
			{
				hash = 31 * hash + bagValue.hashCode();
			}
			if (bagAttributes != null)
			{
				hash = 31 * hash + bagAttributes.hashCode();
			}
			return hash;
		}

		static SafeBag()
		{
			Asn1Type.setKey(Pkcs12ByteData.Bytes);
		}

		[HideFromJava]
		protected SafeBag(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
