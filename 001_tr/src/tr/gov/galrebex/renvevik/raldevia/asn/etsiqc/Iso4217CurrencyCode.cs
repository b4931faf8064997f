using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.etsiqc
{
	/// <summary>
	/// Iso4217CurrencyCode ::= CHOICE { alphabetic PrintableString (SIZE (3)), numeric INTEGER (1..999) } (RFC 3739).
	/// </summary>
	[Serializable]
	public class Iso4217CurrencyCode : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		public const byte _ALPHABETIC = 1;
		public const byte _NUMERIC = 2;

		public Iso4217CurrencyCode()
		{
		}

		public Iso4217CurrencyCode(byte choiceId_, Asn1Type element_)
		{
			setElement(choiceId_, element_);
		}

		public virtual void set_alphabetic(Asn1PrintableString value)
		{
			setElement(1, value);
		}

		public virtual void set_numeric(Asn1Integer value)
		{
			setElement(2, value);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			Asn1Tag tag = new Asn1Tag();
			buffer.mark(8);
			int length = buffer.decodeTagAndLength(tag);
			if (tag.equals(0, 0, 19))
			{
				buffer.reset();
				Asn1PrintableString value = new Asn1PrintableString();
				value.decode(buffer, true, length);
				setElement(1, value);
			}
			else if (tag.equals(0, 0, 2))
			{
				buffer.reset();
				Asn1Integer value = new Asn1Integer();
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
					length = ((Asn1PrintableString)getElement()).encode(buffer, true);
					break;
				case 2:
					length = ((Asn1Integer)getElement()).encode(buffer, true);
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
					return "alphabetic";
				case 2:
					return "numeric";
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

		[HideFromJava]
		protected Iso4217CurrencyCode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
