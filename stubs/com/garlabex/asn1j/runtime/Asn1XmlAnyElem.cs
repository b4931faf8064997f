// Stand-in for the ASN.1 runtime's Asn1XmlAnyElem (missing core of com.garlabex.asn1j.runtime): an XML "any" element kept as its XML text.
namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public class Asn1XmlAnyElem : Asn1Type
	{
		// The element's XML text, as AnyElemSaxHandler collects it.
		public string value;

		public Asn1XmlAnyElem()
		{
		}

		public Asn1XmlAnyElem(string xmlText)
		{
			value = xmlText;
		}

		[IKVM.Attributes.HideFromJava]
		protected Asn1XmlAnyElem(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		public override string toString()
		{
			return value;
		}
	}
}
