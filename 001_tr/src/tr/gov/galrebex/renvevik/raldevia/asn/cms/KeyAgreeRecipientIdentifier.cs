using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	/// <summary>
	/// KeyAgreeRecipientIdentifier ::= CHOICE { issuerAndSerialNumber, rKeyId [0] IMPLICIT RecipientKeyIdentifier } (RFC 5652 6.2.2).
	/// </summary>
	[Serializable]
	public class KeyAgreeRecipientIdentifier : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		public const byte _ISSUERANDSERIALNUMBER = 1;
		public const byte _RKEYID = 2;

		public KeyAgreeRecipientIdentifier()
		{
		}

		public KeyAgreeRecipientIdentifier(byte choiceId_, Asn1Type element_)
		{
			setElement(choiceId_, element_);
		}

		public virtual void set_issuerAndSerialNumber(IssuerAndSerialNumber value)
		{
			setElement(1, value);
		}

		public virtual void set_rKeyId(RecipientKeyIdentifier value)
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
				IssuerAndSerialNumber value = new IssuerAndSerialNumber();
				value.decode(buffer, true, length);
				setElement(1, value);
			}
			else if (tag.equals(128, 32, 0))
			{
				RecipientKeyIdentifier value = new RecipientKeyIdentifier();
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
					length = ((IssuerAndSerialNumber)getElement()).encode(buffer, true);
					break;
				case 2:
					length = ((RecipientKeyIdentifier)getElement()).encode(buffer, false);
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
					return "issuerAndSerialNumber";
				case 2:
					return "rKeyId";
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

		static KeyAgreeRecipientIdentifier()
		{
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		[HideFromJava]
		protected KeyAgreeRecipientIdentifier(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
