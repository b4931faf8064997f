using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
	/// <summary>
	/// CertReqMsg ::= SEQUENCE { certReq CertRequest, popo ProofOfPossession OPTIONAL, regInfo SEQUENCE OF AttributeTypeAndValue OPTIONAL } (RFC 4211 3); popo is held in the field pop, the name its callers use.
	/// </summary>
	[Serializable]
	public class CertReqMsg : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public CertRequest certReq;
		public ProofOfPossession pop;
		public CertReqMsg_regInfo regInfo;

		public CertReqMsg()
		{
			init();
		}

		public CertReqMsg(CertRequest certReq_, ProofOfPossession popo_, CertReqMsg_regInfo regInfo_)
		{
			certReq = certReq_;
			pop = popo_;
			regInfo = regInfo_;
		}

		public CertReqMsg(CertRequest certReq_)
		{
			certReq = certReq_;
		}

		public virtual void init()
		{
			certReq = null;
			pop = null;
			regInfo = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLen = new IntHolder();

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				certReq = new CertRequest();
				certReq.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "certReq");
			}

			if (!context.expired() && IsTag(buffer.peekTag(), new short[][] { new short[] { 128, 0, 0 }, new short[] { 128, 32, 0 }, new short[] { 128, 32, 1 }, new short[] { 128, 32, 2 }, new short[] { 128, 32, 3 } }))
			{
				pop = new ProofOfPossession();
				pop.decode(buffer, true, elemLen.value);
			}

			if (context.matchElemTag(0, 32, 16, elemLen, false))
			{
				regInfo = new CertReqMsg_regInfo();
				regInfo.decode(buffer, true, elemLen.value);
			}

			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 32, 16) || tag.equals(128, 0, 0) || tag.equals(128, 32, 0) || tag.equals(128, 32, 1) || tag.equals(128, 32, 2) || tag.equals(128, 32, 3) || tag.equals(0, 32, 16))
				{
					throw new Asn1SeqOrderException();
				}
			}
			if (@explicit && length == -9999)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}
		}

		private static bool IsTag(Asn1Tag tag, short[][] tags)
		{
			foreach (short[] t in tags)
			{
				if (tag.equals(t[0], t[1], t[2]))
				{
					return true;
				}
			}
			return false;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			int elemLen;
			if (regInfo != null)
			{
				elemLen = regInfo.encode(buffer, true);
				length += elemLen;
			}
			if (pop != null)
			{
				elemLen = pop.encode(buffer, true);
				length += elemLen;
			}
			if (certReq != null)
			{
				elemLen = certReq.encode(buffer, true);
				length += elemLen;
			}
			else
			{
				throw new Asn1MissingRequiredException("certReq");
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
			if (certReq != null)
			{
				certReq.print(_out, "certReq", _level + 1);
			}
			if (pop != null)
			{
				pop.print(_out, "pop", _level + 1);
			}
			if (regInfo != null)
			{
				regInfo.print(_out, "regInfo", _level + 1);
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
			CertReqMsg other = obj as CertReqMsg;
			if (other == null)
			{
				return false;
			}
			if (certReq == null ? other.certReq != null : !certReq.equals(other.certReq))
			{
				return false;
			}
			if (pop == null ? other.pop != null : !pop.equals(other.pop))
			{
				return false;
			}
			if (regInfo == null ? other.regInfo != null : !regInfo.equals(other.regInfo))
			{
				return false;
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (certReq != null)
			{
				hash = 31 * hash + certReq.hashCode();
			}
			if (pop != null)
			{
				hash = 31 * hash + pop.hashCode();
			}
			if (regInfo != null)
			{
				hash = 31 * hash + regInfo.hashCode();
			}
			return hash;
		}

		static CertReqMsg()
		{
			Asn1Type.setKey(CrmfKeyMaterial.KeyBytes);
		}

		[HideFromJava]
		protected CertReqMsg(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
