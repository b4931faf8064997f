using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	/// <summary>
	/// OtherHash ::= CHOICE { sha1Hash OtherHashValue, otherHash OtherHashAlgAndValue } (RFC 5126).
	/// </summary>
	[Serializable]
	public class OtherHash : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		public const byte _SHA1HASH = 1;
		public const byte _OTHERHASH = 2;

		public OtherHash()
		{
		}

		public OtherHash(byte choiceId_, Asn1Type element_)
		{
			setElement(choiceId_, element_);
		}

		public virtual void set_sha1Hash(Asn1OctetString value)
		{
			setElement(1, value);
		}

		public virtual void set_otherHash(OtherHashAlgAndValue value)
		{
			setElement(2, value);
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
			else if (tag.equals(0, 32, 16))
			{
				buffer.reset();
				OtherHashAlgAndValue value = new OtherHashAlgAndValue();
				value.decode(buffer, true, length);
				setElement(2, value);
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
					length = ((OtherHashAlgAndValue)getElement()).encode(buffer, true);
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
					return "sha1Hash";
				case 2:
					return "otherHash";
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

		static OtherHash()
		{
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		[HideFromJava]
		protected OtherHash(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
