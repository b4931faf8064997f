using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	/// <summary>
	/// AttCertIssuer ::= CHOICE { v1Form GeneralNames, v2Form [0] IMPLICIT V2Form } (RFC 5755 4.1).
	/// </summary>
	[Serializable]
	public class AttCertIssuer : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		public const byte _V1FORM = 1;
		public const byte _V2FORM = 2;

		public AttCertIssuer()
		{
		}

		public AttCertIssuer(byte choiceId_, Asn1Type element_)
		{
			setElement(choiceId_, element_);
		}

		public virtual void set_v1Form(tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames value)
		{
			setElement(1, value);
		}

		public virtual void set_v2Form(V2Form value)
		{
			setElement(2, value);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			Asn1Tag tag = new Asn1Tag();
			buffer.mark(8);
			int length = buffer.decodeTagAndLength(tag);
			if (tag.equals(0, 32, 16))
			{
				buffer.reset();
				tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames value = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames();
				value.decode(buffer, true, length);
				setElement(1, value);
			}
			else if (tag.equals(128, 32, 0))
			{
				V2Form value = new V2Form();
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
					length = ((tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames)getElement()).encode(buffer, true);
					break;
				case 2:
					length = ((V2Form)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 32, 0, length);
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
					return "v1Form";
				case 2:
					return "v2Form";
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

		static AttCertIssuer()
		{
			Asn1Type.setKey(AttrCertByteData.PayloadBytes);
		}

		[HideFromJava]
		protected AttCertIssuer(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
