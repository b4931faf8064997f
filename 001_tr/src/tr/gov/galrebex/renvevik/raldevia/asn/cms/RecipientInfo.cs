using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	/// <summary>
	/// RecipientInfo (RFC 5652 6.2): the tagged alternatives are IMPLICIT.
	/// </summary>
	[Serializable]
	public class RecipientInfo : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		public const byte _KTRI = 1;
		public const byte _KARI = 2;
		public const byte _KEKRI = 3;
		public const byte _PWRI = 4;
		public const byte _ORI = 5;

		public RecipientInfo()
		{
		}

		public RecipientInfo(byte choiceId_, Asn1Type element_)
		{
			setElement(choiceId_, element_);
		}

		public virtual void set_ktri(KeyTransRecipientInfo value)
		{
			setElement(1, value);
		}

		public virtual void set_kari(KeyAgreeRecipientInfo value)
		{
			setElement(2, value);
		}

		public virtual void set_kekri(KEKRecipientInfo value)
		{
			setElement(3, value);
		}

		public virtual void set_pwri(PasswordRecipientInfo value)
		{
			setElement(4, value);
		}

		public virtual void set_ori(OtherRecipientInfo value)
		{
			setElement(5, value);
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
				KeyTransRecipientInfo value = new KeyTransRecipientInfo();
				value.decode(buffer, true, length);
				setElement(1, value);
			}
			else if (tag.equals(128, 32, 1))
			{
				KeyAgreeRecipientInfo value = new KeyAgreeRecipientInfo();
				value.decode(buffer, false, length);
				setElement(2, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 2))
			{
				KEKRecipientInfo value = new KEKRecipientInfo();
				value.decode(buffer, false, length);
				setElement(3, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 3))
			{
				PasswordRecipientInfo value = new PasswordRecipientInfo();
				value.decode(buffer, false, length);
				setElement(4, value);
				if (length == -9999)
				{
					matchTag(buffer, Asn1Tag.EOC);
				}
			}
			else if (tag.equals(128, 32, 4))
			{
				OtherRecipientInfo value = new OtherRecipientInfo();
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
					length = ((KeyTransRecipientInfo)getElement()).encode(buffer, true);
					break;
				case 2:
					length = ((KeyAgreeRecipientInfo)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 32, 1, length);
					break;
				case 3:
					length = ((KEKRecipientInfo)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 32, 2, length);
					break;
				case 4:
					length = ((PasswordRecipientInfo)getElement()).encode(buffer, false);
					length += buffer.encodeTagAndLength(128, 32, 3, length);
					break;
				case 5:
					length = ((OtherRecipientInfo)getElement()).encode(buffer, false);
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
					return "ktri";
				case 2:
					return "kari";
				case 3:
					return "kekri";
				case 4:
					return "pwri";
				case 5:
					return "ori";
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

		static RecipientInfo()
		{
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		[HideFromJava]
		protected RecipientInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
