using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	/// <summary>
	/// CertStatus ::= SEQUENCE { certHash OCTET STRING, certReqId INTEGER, statusInfo PKIStatusInfo OPTIONAL } (RFC 4210 5.3.18).
	/// </summary>
	[Serializable]
	public class CertStatus : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1OctetString certHash;
		public Asn1Integer certReqId;
		public PKIStatusInfo statusInfo;

		public CertStatus()
		{
			init();
		}

		public CertStatus(Asn1OctetString certHash_, Asn1Integer certReqId_, PKIStatusInfo statusInfo_)
		{
			certHash = certHash_;
			certReqId = certReqId_;
			statusInfo = statusInfo_;
		}

		public CertStatus(Asn1OctetString certHash_, Asn1Integer certReqId_)
		{
			certHash = certHash_;
			certReqId = certReqId_;
		}

		public virtual void init()
		{
			certHash = null;
			certReqId = null;
			statusInfo = null;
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
				certHash = new Asn1OctetString();
				certHash.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "certHash");
			}

			if (context.matchElemTag(0, 0, 2, elemLen, false))
			{
				certReqId = new Asn1Integer();
				certReqId.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "certReqId");
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				statusInfo = new PKIStatusInfo();
				statusInfo.decode(buffer, true, elemLen.value);
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 4) || tag.equals(0, 0, 2) || tag.equals(0, 32, 16))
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
			if (statusInfo != null)
			{
				elemLen = statusInfo.encode(buffer, true);
				length += elemLen;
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
			if (certHash != null)
			{
				elemLen = certHash.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("certHash");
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
			if (certHash != null)
			{
				certHash.print(_out, "certHash", _level + 1);
			}
			if (certReqId != null)
			{
				certReqId.print(_out, "certReqId", _level + 1);
			}
			if (statusInfo != null)
			{
				statusInfo.print(_out, "statusInfo", _level + 1);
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
			CertStatus other = obj as CertStatus;
			if (other == null)
			{
				return false;
			}
			if (certHash == null ? other.certHash != null : !certHash.equals(other.certHash))
			{
				return false;
			}
			if (certReqId == null ? other.certReqId != null : !certReqId.equals(other.certReqId))
			{
				return false;
			}
			if (statusInfo == null ? other.statusInfo != null : !statusInfo.equals(other.statusInfo))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (certHash != null)
			{
				hash = 31 * hash + certHash.hashCode();
			}
			if (certReqId != null)
			{
				hash = 31 * hash + certReqId.hashCode();
			}
			if (statusInfo != null)
			{
				hash = 31 * hash + statusInfo.hashCode();
			}
			return hash;
		}

		static CertStatus()
		{
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		[HideFromJava]
		protected CertStatus(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
