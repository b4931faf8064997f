using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	/// <summary>
	/// Target ::= CHOICE { targetName [0] GeneralName, targetGroup [1] GeneralName, targetCert [2] TargetCert } (RFC 5755 4.3.2).
	/// </summary>
	[Serializable]
	public class Target : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		public const byte _TARGETNAME = 1;
		public const byte _TARGETGROUP = 2;
		public const byte _TARGETCERT = 3;

		public Target()
		{
		}

		public Target(byte choiceId_, Asn1Type element_)
		{
			setElement(choiceId_, element_);
		}

		public virtual void set_targetName(tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName value)
		{
			setElement(1, value);
		}

		public virtual void set_targetGroup(tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName value)
		{
			setElement(2, value);
		}

		public virtual void set_targetCert(TargetCert value)
		{
			setElement(3, value);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			Asn1Tag tag = new Asn1Tag();
			buffer.mark(8);
			int length = buffer.decodeTagAndLength(tag);
			if (tag.equals(128, 32, 0))
			{
				tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName value = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName();
				value.decode(buffer, true, length);
				setElement(1, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 1))
			{
				tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName value = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName();
				value.decode(buffer, true, length);
				setElement(2, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 2))
			{
				TargetCert value = new TargetCert();
				value.decode(buffer, false, length);
				setElement(3, value);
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
					length = ((tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 0, length);
					break;
				case 2:
					length = ((tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 1, length);
					break;
				case 3:
					length = ((TargetCert)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 32, 2, length);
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
					return "targetName";
				case 2:
					return "targetGroup";
				case 3:
					return "targetCert";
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

		static Target()
		{
			Asn1Type.setKey(AttrCertByteData.PayloadBytes);
		}

		[HideFromJava]
		protected Target(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
