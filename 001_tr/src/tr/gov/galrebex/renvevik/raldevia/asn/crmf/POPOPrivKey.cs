using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
	/// <summary>
	/// POPOPrivKey (RFC 4211 4.2): all alternatives IMPLICIT.
	/// </summary>
	[Serializable]
	public class POPOPrivKey : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		public const byte _THISMESSAGE = 1;
		public const byte _SUBSEQUENTMESSAGE = 2;
		public const byte _DHMAC = 3;
		public const byte _AGREEMAC = 4;
		public const byte _ENCRYPTEDKEY = 5;

		public POPOPrivKey()
		{
		}

		public POPOPrivKey(byte choiceId_, Asn1Type element_)
		{
			setElement(choiceId_, element_);
		}

		public virtual void set_thisMessage(Asn1BitString value)
		{
			setElement(1, value);
		}

		public virtual void set_subsequentMessage(SubsequentMessage value)
		{
			setElement(2, value);
		}

		public virtual void set_dhMAC(Asn1BitString value)
		{
			setElement(3, value);
		}

		public virtual void set_agreeMAC(PKMACValue value)
		{
			setElement(4, value);
		}

		public virtual void set_encryptedKey(tr.gov.galrebex.renvevik.raldevia.asn.cms.EnvelopedData value)
		{
			setElement(5, value);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			Asn1Tag tag = new Asn1Tag();
			buffer.mark(8);
			int length = buffer.decodeTagAndLength(tag);
			if ((tag.equals(128, 0, 0) || tag.equals(128, 32, 0)))
			{
				Asn1BitString value = new Asn1BitString();
				value.decode(buffer, false, length);
				setElement(1, value);
			}
			else if ((tag.equals(128, 0, 1) || tag.equals(128, 32, 1)))
			{
				SubsequentMessage value = new SubsequentMessage();
				value.decode(buffer, false, length);
				setElement(2, value);
			}
			else if ((tag.equals(128, 0, 2) || tag.equals(128, 32, 2)))
			{
				Asn1BitString value = new Asn1BitString();
				value.decode(buffer, false, length);
				setElement(3, value);
			}
			else if (tag.equals(128, 32, 3))
			{
				PKMACValue value = new PKMACValue();
				value.decode(buffer, false, length);
				setElement(4, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 4))
			{
				tr.gov.galrebex.renvevik.raldevia.asn.cms.EnvelopedData value = new tr.gov.galrebex.renvevik.raldevia.asn.cms.EnvelopedData();
				value.decode(buffer, false, length);
				setElement(5, value);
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
					length = ((Asn1BitString)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 0, 0, length);
					break;
				case 2:
					length = ((SubsequentMessage)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 0, 1, length);
					break;
				case 3:
					length = ((Asn1BitString)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 0, 2, length);
					break;
				case 4:
					length = ((PKMACValue)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 32, 3, length);
					break;
				case 5:
					length = ((tr.gov.galrebex.renvevik.raldevia.asn.cms.EnvelopedData)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 32, 4, length);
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
					return "thisMessage";
				case 2:
					return "subsequentMessage";
				case 3:
					return "dhMAC";
				case 4:
					return "agreeMAC";
				case 5:
					return "encryptedKey";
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

		static POPOPrivKey()
		{
			Asn1Type.setKey(CrmfKeyMaterial.KeyBytes);
		}

		[HideFromJava]
		protected POPOPrivKey(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
