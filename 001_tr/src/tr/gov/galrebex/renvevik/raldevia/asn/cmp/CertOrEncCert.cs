using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	/// <summary>
	/// CertOrEncCert ::= CHOICE { certificate [0] CMPCertificate, encryptedCert [1] EncryptedValue } (RFC 4210 5.3.4).
	/// </summary>
	[Serializable]
	public class CertOrEncCert : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		public const byte _CERTIFICATE = 1;
		public const byte _ENCRYPTEDCERT = 2;

		public CertOrEncCert()
		{
		}

		public CertOrEncCert(byte choiceId_, Asn1Type element_)
		{
			setElement(choiceId_, element_);
		}

		public virtual void set_certificate(CMPCertificate value)
		{
			setElement(1, value);
		}

		public virtual void set_encryptedCert(tr.gov.galrebex.renvevik.raldevia.asn.crmf.EncryptedValue value)
		{
			setElement(2, value);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			Asn1Tag tag = new Asn1Tag();
			buffer.mark(8);
			int length = buffer.decodeTagAndLength(tag);
			if (tag.equals(128, 32, 0))
			{
				CMPCertificate value = new CMPCertificate();
				value.decode(buffer, true, length);
				setElement(1, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 1))
			{
				tr.gov.galrebex.renvevik.raldevia.asn.crmf.EncryptedValue value = new tr.gov.galrebex.renvevik.raldevia.asn.crmf.EncryptedValue();
				value.decode(buffer, true, length);
				setElement(2, value);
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
					length = ((CMPCertificate)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 0, length);
					break;
				case 2:
					length = ((tr.gov.galrebex.renvevik.raldevia.asn.crmf.EncryptedValue)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 1, length);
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
					return "certificate";
				case 2:
					return "encryptedCert";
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

		static CertOrEncCert()
		{
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		[HideFromJava]
		protected CertOrEncCert(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
