namespace tr.gov.galrebex.renvevik.raldevia.asn.util
{
	using Name = tr.gov.galrebex.renvevik.raldevia.asn.x509.Name;

	/// <summary>Names from their text form.</summary>
	public class UtilName : java.lang.Object
	{
		/// <summary>
		/// The name a text such as "CN=A,O=B,C=TR" gives. aReverse tells that the text lists the most specific
		/// RDN first (RFC 2253 order, as EName.stringValue writes it).
		/// </summary>
		public static Name string2Name(string aText, bool aReverse)
		{
			Org.BouncyCastle.Asn1.X509.X509Name name = new Org.BouncyCastle.Asn1.X509.X509Name(aReverse, aText);
			return (Name)new tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EName(name.GetDerEncoded()).getObject();
		}
	}
}
