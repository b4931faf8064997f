using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	/// <summary>
	/// PollRepContent element ::= SEQUENCE { certReqId INTEGER, checkAfter INTEGER, reason PKIFreeText OPTIONAL } (RFC 4210 5.3.22).
	/// </summary>
	[Serializable]
	public class PollRepContent_element : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1Integer certReqId;
		public Asn1Integer checkAfter;
		public PKIFreeText reason;

		public PollRepContent_element()
		{
			init();
		}

		public PollRepContent_element(Asn1Integer certReqId_, Asn1Integer checkAfter_, PKIFreeText reason_)
		{
			certReqId = certReqId_;
			checkAfter = checkAfter_;
			reason = reason_;
		}

		public PollRepContent_element(Asn1Integer certReqId_, Asn1Integer checkAfter_)
		{
			certReqId = certReqId_;
			checkAfter = checkAfter_;
		}

		public virtual void init()
		{
			certReqId = null;
			checkAfter = null;
			reason = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (context.matchElemTag(0, 0, 2, elemLen, false))
			{
				certReqId = new Asn1Integer();
				certReqId.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "certReqId");
			}

			if (context.matchElemTag(0, 0, 2, elemLen, false))
			{
				checkAfter = new Asn1Integer();
				checkAfter.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "checkAfter");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				reason = new PKIFreeText();
				reason.decode(buffer, true, elemLen.value);
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 2) || tag.equals(0, 0, 2) || tag.equals(0, 32, 16))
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
			if (reason != null)
			{
				elemLen = reason.encode(buffer, true);
				length += elemLen;
			}
			if (checkAfter != null)
			{
				elemLen = checkAfter.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("checkAfter");
			}
			if (certReqId != null)
			{
				elemLen = certReqId.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("certReqId");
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
			if (certReqId != null)
			{
				certReqId.print(_out, "certReqId", _level + 1);
			}
			if (checkAfter != null)
			{
				checkAfter.print(_out, "checkAfter", _level + 1);
			}
			if (reason != null)
			{
				reason.print(_out, "reason", _level + 1);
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
			PollRepContent_element other = obj as PollRepContent_element;
			if (other == null)
			{
				return false;
			}
			if (certReqId == null ? other.certReqId != null : !certReqId.equals(other.certReqId))
			{
				return false;
			}
			if (checkAfter == null ? other.checkAfter != null : !checkAfter.equals(other.checkAfter))
			{
				return false;
			}
			if (reason == null ? other.reason != null : !reason.equals(other.reason))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (certReqId != null)
			{
				hash = 31 * hash + certReqId.hashCode();
			}
			if (checkAfter != null)
			{
				hash = 31 * hash + checkAfter.hashCode();
			}
			if (reason != null)
			{
				hash = 31 * hash + reason.hashCode();
			}
			return hash;
		}

		static PollRepContent_element()
		{
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		[HideFromJava]
		protected PollRepContent_element(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
