using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	/// <summary>
	/// subject of AttributeCertificateInfoV1 ::= CHOICE { baseCertificateID [0] IssuerSerial, subjectName [1] GeneralNames } (RFC 3281 appendix; implicit tags).
	/// </summary>
	[Serializable]
	public class AttributeCertificateInfoV1_subject : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		public const byte _BASECERTIFICATEID = 1;
		public const byte _SUBJECTNAME = 2;

		public AttributeCertificateInfoV1_subject()
		{
		}

		public AttributeCertificateInfoV1_subject(byte choiceId_, Asn1Type element_)
		{
			setElement(choiceId_, element_);
		}

		public virtual void set_baseCertificateID(IssuerSerial value)
		{
			setElement(1, value);
		}

		public virtual void set_subjectName(tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames value)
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
				IssuerSerial value = new IssuerSerial();
				value.decode(buffer, false, length);
				setElement(1, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 1))
			{
				tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames value = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames();
				value.decode(buffer, false, length);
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
					length = ((IssuerSerial)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 32, 0, length);
					break;
				case 2:
					length = ((tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames)getElement()).encode(buffer, false);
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
					return "baseCertificateID";
				case 2:
					return "subjectName";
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

		static AttributeCertificateInfoV1_subject()
		{
			Asn1Type.setKey(AttrCertByteData.PayloadBytes);
		}

		[HideFromJava]
		protected AttributeCertificateInfoV1_subject(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
