// Stand-in for the ASN.1 runtime's Asn1DerInputStream (missing core of com.garlabex.asn1j.runtime): DER decoding straight from a java.io.InputStream.
namespace com.garlabex.asn1j.runtime
{
	/// <summary>
	/// A BER input stream over DER data: values decode from it as from a decode buffer, and
	/// decodeTagAndLength / skip walk the stream element by element.
	/// </summary>
	public class Asn1DerInputStream : Asn1BerInputStream
	{
		public Asn1DerInputStream(java.io.InputStream inputStream) : base(inputStream)
		{
		}
	}
}
