using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	/// <summary>
	/// Time ::= CHOICE { utcTime UTCTime, generalTime GeneralizedTime } (RFC 5280 4.1).
	/// </summary>
	[Serializable]
	public class Time : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		public const byte _UTCTIME = 1;
		public const byte _GENERALTIME = 2;

		public Time()
		{
		}

		public Time(byte choiceId_, Asn1Type element_)
		{
			setElement(choiceId_, element_);
		}

		public virtual void set_utcTime(Asn1UTCTime value)
		{
			setElement(1, value);
		}

		public virtual void set_generalTime(Asn1GeneralizedTime value)
		{
			setElement(2, value);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			Asn1Tag tag = new Asn1Tag();
			buffer.mark(8);
			int length = buffer.decodeTagAndLength(tag);
			if (tag.equals(0, 0, 23))
			{
				buffer.reset();
				Asn1UTCTime value = new Asn1UTCTime();
				value.decode(buffer, true, length);
				setElement(1, value);
			}
			else if (tag.equals(0, 0, 24))
			{
				buffer.reset();
				Asn1GeneralizedTime value = new Asn1GeneralizedTime();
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
					length = ((Asn1UTCTime)getElement()).encode(buffer, true);
					break;
				case 2:
					length = ((Asn1GeneralizedTime)getElement()).encode(buffer, true);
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
					return "utcTime";
				case 2:
					return "generalTime";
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

		static Time()
		{
			Asn1Type.setKey(EncodingKeys.meq);
		}

		[HideFromJava]
		protected Time(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
