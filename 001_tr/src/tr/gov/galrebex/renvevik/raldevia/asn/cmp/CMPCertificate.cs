using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	/// <summary>
	/// CMPCertificate ::= CHOICE { x509v3PKCert Certificate } (RFC 4210 5.1).
	/// </summary>
	[Serializable]
	public class CMPCertificate : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		public const byte _X509V3PKCERT = 1;

		// Loop guard the generated cmp types read; never set.
		public static bool SkipLoopCheck;

		public static void InitializeStatics()
		{
		}

		public CMPCertificate()
		{
		}

		public CMPCertificate(byte choiceId_, Asn1Type element_)
		{
			setElement(choiceId_, element_);
		}

		public virtual void set_x509v3PKCert(tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate value)
		{
			setElement(1, value);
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
				tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate value = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate();
				value.decode(buffer, true, length);
				setElement(1, value);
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
					length = ((tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate)getElement()).encode(buffer, true);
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
					return "x509v3PKCert";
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

		static CMPCertificate()
		{
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		[HideFromJava]
		protected CMPCertificate(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
