using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	/// <summary>
	/// IetfAttrSyntax values element ::= CHOICE { octets OCTET STRING, oid OBJECT IDENTIFIER, string UTF8String } (RFC 5755 4.4.1).
	/// </summary>
	[Serializable]
	public class IetfAttrSyntax_values_element : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		public const byte _OCTETS = 1;
		public const byte _OID = 2;
		public const byte _STRING = 3;

		public IetfAttrSyntax_values_element()
		{
		}

		public IetfAttrSyntax_values_element(byte choiceId_, Asn1Type element_)
		{
			setElement(choiceId_, element_);
		}

		public virtual void set_octets(Asn1OctetString value)
		{
			setElement(1, value);
		}

		public virtual void set_oid(Asn1ObjectIdentifier value)
		{
			setElement(2, value);
		}

		public virtual void set_string(Asn1UTF8String value)
		{
			setElement(3, value);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			Asn1Tag tag = new Asn1Tag();
			buffer.mark(8);
			int length = buffer.decodeTagAndLength(tag);
			if (tag.equals(0, 0, 4))
			{
				buffer.reset();
				Asn1OctetString value = new Asn1OctetString();
				value.decode(buffer, true, length);
				setElement(1, value);
			}
			else if (tag.equals(0, 0, 6))
			{
				buffer.reset();
				Asn1ObjectIdentifier value = new Asn1ObjectIdentifier();
				value.decode(buffer, true, length);
				setElement(2, value);
			}
			else if (tag.equals(0, 0, 12))
			{
				buffer.reset();
				Asn1UTF8String value = new Asn1UTF8String();
				value.decode(buffer, true, length);
				setElement(3, value);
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
					length = ((Asn1OctetString)getElement()).encode(buffer, true);
					break;
				case 2:
					length = ((Asn1ObjectIdentifier)getElement()).encode(buffer, true);
					break;
				case 3:
					length = ((Asn1UTF8String)getElement()).encode(buffer, true);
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
					return "octets";
				case 2:
					return "oid";
				case 3:
					return "string";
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

		static IetfAttrSyntax_values_element()
		{
			Asn1Type.setKey(AttrCertByteData.PayloadBytes);
		}

		[HideFromJava]
		protected IetfAttrSyntax_values_element(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
