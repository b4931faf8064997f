// Stand-in for the ASN.1 runtime's BmpCharSet (missing core of com.garlabex.asn1j.runtime): the BMPString character set, every 16-bit code 0..65535.
namespace com.garlabex.asn1j.runtime
{
	public class BmpCharSet : Asn1CharRange
	{
		public BmpCharSet() : base(0, 65535)
		{
		}
	}
}
