using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	/// <summary>
	/// PKIBody (RFC 4210 5.1.2): 27 alternatives [0]..[26], explicitly tagged; cann is a CMPCertificate, pkiconf a NULL, nested a PKIMessages.
	/// </summary>
	[Serializable]
	public class PKIBody : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		public const byte _IR = 1;
		public const byte _IP = 2;
		public const byte _CR = 3;
		public const byte _CP = 4;
		public const byte _P10CR = 5;
		public const byte _POPDECC = 6;
		public const byte _POPDECR = 7;
		public const byte _KUR = 8;
		public const byte _KUP = 9;
		public const byte _KRR = 10;
		public const byte _KRP = 11;
		public const byte _RR = 12;
		public const byte _RP = 13;
		public const byte _CCR = 14;
		public const byte _CCP = 15;
		public const byte _CKUANN = 16;
		public const byte _CANN = 17;
		public const byte _RANN = 18;
		public const byte _CRLANN = 19;
		public const byte _PKICONF = 20;
		public const byte _NESTED = 21;
		public const byte _GENM = 22;
		public const byte _GENP = 23;
		public const byte _ERROR = 24;
		public const byte _CERTCONF = 25;
		public const byte _POLLREQ = 26;
		public const byte _POLLREP = 27;

		public PKIBody()
		{
		}

		public PKIBody(byte choiceId_, Asn1Type element_)
		{
			setElement(choiceId_, element_);
		}

		public virtual void set_ir(tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages value)
		{
			setElement(1, value);
		}

		public virtual void set_ip(CertRepMessage value)
		{
			setElement(2, value);
		}

		public virtual void set_cr(tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages value)
		{
			setElement(3, value);
		}

		public virtual void set_cp(CertRepMessage value)
		{
			setElement(4, value);
		}

		public virtual void set_p10cr(tr.gov.galrebex.renvevik.raldevia.asn.pkcs10.CertificationRequest value)
		{
			setElement(5, value);
		}

		public virtual void set_popdecc(POPODecKeyChallContent value)
		{
			setElement(6, value);
		}

		public virtual void set_popdecr(POPODecKeyRespContent value)
		{
			setElement(7, value);
		}

		public virtual void set_kur(tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages value)
		{
			setElement(8, value);
		}

		public virtual void set_kup(CertRepMessage value)
		{
			setElement(9, value);
		}

		public virtual void set_krr(tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages value)
		{
			setElement(10, value);
		}

		public virtual void set_krp(KeyRecRepContent value)
		{
			setElement(11, value);
		}

		public virtual void set_rr(RevReqContent value)
		{
			setElement(12, value);
		}

		public virtual void set_rp(RevRepContent value)
		{
			setElement(13, value);
		}

		public virtual void set_ccr(tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages value)
		{
			setElement(14, value);
		}

		public virtual void set_ccp(CertRepMessage value)
		{
			setElement(15, value);
		}

		public virtual void set_ckuann(CAKeyUpdAnnContent value)
		{
			setElement(16, value);
		}

		public virtual void set_cann(CMPCertificate value)
		{
			setElement(17, value);
		}

		public virtual void set_rann(RevAnnContent value)
		{
			setElement(18, value);
		}

		public virtual void set_crlann(CRLAnnContent value)
		{
			setElement(19, value);
		}

		public virtual void set_pkiconf()
		{
			setElement(20, new Asn1Null());
		}

		public virtual void set_nested(PKIMessages value)
		{
			setElement(21, value);
		}

		public virtual void set_genm(GenMsgContent value)
		{
			setElement(22, value);
		}

		public virtual void set_genp(GenRepContent value)
		{
			setElement(23, value);
		}

		public virtual void set_error(ErrorMsgContent value)
		{
			setElement(24, value);
		}

		public virtual void set_certConf(CertConfirmContent value)
		{
			setElement(25, value);
		}

		public virtual void set_pollReq(PollReqContent value)
		{
			setElement(26, value);
		}

		public virtual void set_pollRep(PollRepContent value)
		{
			setElement(27, value);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			Asn1Tag tag = new Asn1Tag();
			buffer.mark(8);
			int length = buffer.decodeTagAndLength(tag);
			if (tag.equals(128, 32, 0))
			{
				tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages value = new tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages();
				value.decode(buffer, true, length);
				setElement(1, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 1))
			{
				CertRepMessage value = new CertRepMessage();
				value.decode(buffer, true, length);
				setElement(2, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 2))
			{
				tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages value = new tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages();
				value.decode(buffer, true, length);
				setElement(3, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 3))
			{
				CertRepMessage value = new CertRepMessage();
				value.decode(buffer, true, length);
				setElement(4, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 4))
			{
				tr.gov.galrebex.renvevik.raldevia.asn.pkcs10.CertificationRequest value = new tr.gov.galrebex.renvevik.raldevia.asn.pkcs10.CertificationRequest();
				value.decode(buffer, true, length);
				setElement(5, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 5))
			{
				POPODecKeyChallContent value = new POPODecKeyChallContent();
				value.decode(buffer, true, length);
				setElement(6, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 6))
			{
				POPODecKeyRespContent value = new POPODecKeyRespContent();
				value.decode(buffer, true, length);
				setElement(7, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 7))
			{
				tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages value = new tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages();
				value.decode(buffer, true, length);
				setElement(8, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 8))
			{
				CertRepMessage value = new CertRepMessage();
				value.decode(buffer, true, length);
				setElement(9, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 9))
			{
				tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages value = new tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages();
				value.decode(buffer, true, length);
				setElement(10, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 10))
			{
				KeyRecRepContent value = new KeyRecRepContent();
				value.decode(buffer, true, length);
				setElement(11, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 11))
			{
				RevReqContent value = new RevReqContent();
				value.decode(buffer, true, length);
				setElement(12, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 12))
			{
				RevRepContent value = new RevRepContent();
				value.decode(buffer, true, length);
				setElement(13, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 13))
			{
				tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages value = new tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages();
				value.decode(buffer, true, length);
				setElement(14, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 14))
			{
				CertRepMessage value = new CertRepMessage();
				value.decode(buffer, true, length);
				setElement(15, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 15))
			{
				CAKeyUpdAnnContent value = new CAKeyUpdAnnContent();
				value.decode(buffer, true, length);
				setElement(16, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 16))
			{
				CMPCertificate value = new CMPCertificate();
				value.decode(buffer, true, length);
				setElement(17, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 17))
			{
				RevAnnContent value = new RevAnnContent();
				value.decode(buffer, true, length);
				setElement(18, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 18))
			{
				CRLAnnContent value = new CRLAnnContent();
				value.decode(buffer, true, length);
				setElement(19, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 19))
			{
				Asn1Null value = new Asn1Null();
				value.decode(buffer, true, length);
				setElement(20, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 20))
			{
				PKIMessages value = new PKIMessages();
				value.decode(buffer, true, length);
				setElement(21, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 21))
			{
				GenMsgContent value = new GenMsgContent();
				value.decode(buffer, true, length);
				setElement(22, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 22))
			{
				GenRepContent value = new GenRepContent();
				value.decode(buffer, true, length);
				setElement(23, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 23))
			{
				ErrorMsgContent value = new ErrorMsgContent();
				value.decode(buffer, true, length);
				setElement(24, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 24))
			{
				CertConfirmContent value = new CertConfirmContent();
				value.decode(buffer, true, length);
				setElement(25, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 25))
			{
				PollReqContent value = new PollReqContent();
				value.decode(buffer, true, length);
				setElement(26, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 26))
			{
				PollRepContent value = new PollRepContent();
				value.decode(buffer, true, length);
				setElement(27, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else
			{
				throw new Asn1InvalidChoiceOptionException(buffer, tag);
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length;
			switch (choiceID)
			{
				case 1:
					length = ((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 0, length);
					break;
				case 2:
					length = ((CertRepMessage)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 1, length);
					break;
				case 3:
					length = ((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 2, length);
					break;
				case 4:
					length = ((CertRepMessage)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 3, length);
					break;
				case 5:
					length = ((tr.gov.galrebex.renvevik.raldevia.asn.pkcs10.CertificationRequest)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 4, length);
					break;
				case 6:
					length = ((POPODecKeyChallContent)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 5, length);
					break;
				case 7:
					length = ((POPODecKeyRespContent)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 6, length);
					break;
				case 8:
					length = ((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 7, length);
					break;
				case 9:
					length = ((CertRepMessage)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 8, length);
					break;
				case 10:
					length = ((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 9, length);
					break;
				case 11:
					length = ((KeyRecRepContent)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 10, length);
					break;
				case 12:
					length = ((RevReqContent)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 11, length);
					break;
				case 13:
					length = ((RevRepContent)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 12, length);
					break;
				case 14:
					length = ((tr.gov.galrebex.renvevik.raldevia.asn.crmf.CertReqMessages)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 13, length);
					break;
				case 15:
					length = ((CertRepMessage)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 14, length);
					break;
				case 16:
					length = ((CAKeyUpdAnnContent)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 15, length);
					break;
				case 17:
					length = ((CMPCertificate)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 16, length);
					break;
				case 18:
					length = ((RevAnnContent)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 17, length);
					break;
				case 19:
					length = ((CRLAnnContent)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 18, length);
					break;
				case 20:
					length = ((Asn1Null)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 19, length);
					break;
				case 21:
					length = ((PKIMessages)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 20, length);
					break;
				case 22:
					length = ((GenMsgContent)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 21, length);
					break;
				case 23:
					length = ((GenRepContent)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 22, length);
					break;
				case 24:
					length = ((ErrorMsgContent)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 23, length);
					break;
				case 25:
					length = ((CertConfirmContent)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 24, length);
					break;
				case 26:
					length = ((PollReqContent)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 25, length);
					break;
				case 27:
					length = ((PollRepContent)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 26, length);
					break;
				default:
					throw new Asn1InvalidChoiceOptionException();
			}
			return length;
		}

		public override string getElemName()
		{
			switch (choiceID)
			{
				case 1:
					return "ir";
				case 2:
					return "ip";
				case 3:
					return "cr";
				case 4:
					return "cp";
				case 5:
					return "p10cr";
				case 6:
					return "popdecc";
				case 7:
					return "popdecr";
				case 8:
					return "kur";
				case 9:
					return "kup";
				case 10:
					return "krr";
				case 11:
					return "krp";
				case 12:
					return "rr";
				case 13:
					return "rp";
				case 14:
					return "ccr";
				case 15:
					return "ccp";
				case 16:
					return "ckuann";
				case 17:
					return "cann";
				case 18:
					return "rann";
				case 19:
					return "crlann";
				case 20:
					return "pkiconf";
				case 21:
					return "nested";
				case 22:
					return "genm";
				case 23:
					return "genp";
				case 24:
					return "error";
				case 25:
					return "certConf";
				case 26:
					return "pollReq";
				case 27:
					return "pollRep";
				default:
					return "UNDEFINED";
			}
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + " {");
			if (element != null)
			{
				element.print(_out, getElemName(), _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		static PKIBody()
		{
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		[HideFromJava]
		protected PKIBody(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
