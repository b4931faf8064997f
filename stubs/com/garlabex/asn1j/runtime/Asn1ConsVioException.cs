// Stand-in for the ASN.1 runtime's Asn1ConsVioException (missing core of com.garlabex.asn1j.runtime): a value outside its constraint.
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public class Asn1ConsVioException : Asn1Exception
	{
		public Asn1ConsVioException(string name, long value)
			: base("ASN.1 constraint violation: " + name + " = " + value)
		{
		}

		public Asn1ConsVioException(string name, string value)
			: base("ASN.1 constraint violation: " + name + " = " + value)
		{
		}

		[IKVM.Attributes.HideFromJava]
		protected Asn1ConsVioException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
