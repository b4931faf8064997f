using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	/// <summary>
	/// GeneralName (RFC 5280 4.2.1.6); x400Address [3] ORAddress is kept as its whole encoding.
	/// </summary>
	[Serializable]
	public class GeneralName : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		public const byte _OTHERNAME = 1;
		public const byte _RFC822NAME = 2;
		public const byte _DNSNAME = 3;
		public const byte _X400ADDRESS = 4;
		public const byte _DIRECTORYNAME = 5;
		public const byte _EDIPARTYNAME = 6;
		public const byte _UNIFORMRESOURCEIDENTIFIER = 7;
		public const byte _IPADDRESS = 8;
		public const byte _REGISTEREDID = 9;

		public GeneralName()
		{
		}

		public GeneralName(byte choiceId_, Asn1Type element_)
		{
			setElement(choiceId_, element_);
		}

		public virtual void set_otherName(AnotherName value)
		{
			setElement(1, value);
		}

		public virtual void set_rfc822Name(Asn1IA5String value)
		{
			setElement(2, value);
		}

		public virtual void set_dNSName(Asn1IA5String value)
		{
			setElement(3, value);
		}

		public virtual void set_x400Address(Asn1OpenType value)
		{
			setElement(4, value);
		}

		public virtual void set_directoryName(Name value)
		{
			setElement(5, value);
		}

		public virtual void set_ediPartyName(EDIPartyName value)
		{
			setElement(6, value);
		}

		public virtual void set_uniformResourceIdentifier(Asn1IA5String value)
		{
			setElement(7, value);
		}

		public virtual void set_iPAddress(Asn1OctetString value)
		{
			setElement(8, value);
		}

		public virtual void set_registeredID(Asn1ObjectIdentifier value)
		{
			setElement(9, value);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			Asn1Tag tag = new Asn1Tag();
			buffer.mark(8);
			int length = buffer.decodeTagAndLength(tag);
			if (tag.equals(128, 32, 0))
			{
				AnotherName value = new AnotherName();
				value.decode(buffer, false, length);
				setElement(1, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if ((tag.equals(128, 0, 1) || tag.equals(128, 32, 1)))
			{
				Asn1IA5String value = new Asn1IA5String();
				value.decode(buffer, false, length);
				setElement(2, value);
			}
			else if ((tag.equals(128, 0, 2) || tag.equals(128, 32, 2)))
			{
				Asn1IA5String value = new Asn1IA5String();
				value.decode(buffer, false, length);
				setElement(3, value);
			}
			else if (tag.equals(128, 32, 3))
			{
				buffer.reset();
				Asn1OpenType value = new Asn1OpenType();
				value.decode(buffer, true, 0);
				setElement(4, value);
			}
			else if (tag.equals(128, 32, 4))
			{
				Name value = new Name();
				value.decode(buffer, true, length);
				setElement(5, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 5))
			{
				EDIPartyName value = new EDIPartyName();
				value.decode(buffer, false, length);
				setElement(6, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if ((tag.equals(128, 0, 6) || tag.equals(128, 32, 6)))
			{
				Asn1IA5String value = new Asn1IA5String();
				value.decode(buffer, false, length);
				setElement(7, value);
			}
			else if ((tag.equals(128, 0, 7) || tag.equals(128, 32, 7)))
			{
				Asn1OctetString value = new Asn1OctetString();
				value.decode(buffer, false, length);
				setElement(8, value);
			}
			else if ((tag.equals(128, 0, 8) || tag.equals(128, 32, 8)))
			{
				Asn1ObjectIdentifier value = new Asn1ObjectIdentifier();
				value.decode(buffer, false, length);
				setElement(9, value);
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
					length = ((AnotherName)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 32, 0, length);
					break;
				case 2:
					length = ((Asn1IA5String)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 0, 1, length);
					break;
				case 3:
					length = ((Asn1IA5String)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 0, 2, length);
					break;
				case 4:
					length = ((Asn1OpenType)getElement()).encode(buffer, true);
					break;
				case 5:
					length = ((Name)getElement()).encode(buffer, true);
					length += buffer.encodeTagAndLength(128, 32, 4, length);
					break;
				case 6:
					length = ((EDIPartyName)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 32, 5, length);
					break;
				case 7:
					length = ((Asn1IA5String)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 0, 6, length);
					break;
				case 8:
					length = ((Asn1OctetString)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 0, 7, length);
					break;
				case 9:
					length = ((Asn1ObjectIdentifier)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 0, 8, length);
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
					return "otherName";
				case 2:
					return "rfc822Name";
				case 3:
					return "dNSName";
				case 4:
					return "x400Address";
				case 5:
					return "directoryName";
				case 6:
					return "ediPartyName";
				case 7:
					return "uniformResourceIdentifier";
				case 8:
					return "iPAddress";
				case 9:
					return "registeredID";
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

		static GeneralName()
		{
			Asn1Type.setKey(EncodingKeys.meq);
		}

		[HideFromJava]
		protected GeneralName(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
