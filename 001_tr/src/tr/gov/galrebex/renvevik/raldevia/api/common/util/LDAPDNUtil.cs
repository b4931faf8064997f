namespace tr.gov.galrebex.renvevik.raldevia.api.common.util
{
	/// <summary>
	/// Distinguished names in one text form, so names written by hand or by other tools (spaces after commas, attribute
	/// OIDs, other spellings of the type names) compare equal to the product's own form (EName.stringValue: the
	/// most specific RDN first, the usual short type names, no spaces between RDNs).
	/// </summary>
	public class LDAPDNUtil : java.lang.Object
	{
		public static string normalize(string aDN)
		{
			if (aDN == null)
			{
				return null;
			}
			try
			{
				return new Org.BouncyCastle.Asn1.X509.X509Name(true, aDN.Trim()).ToString(true, Org.BouncyCastle.Asn1.X509.X509Name.DefaultSymbols);
			}
			catch (System.Exception)
			{
				return aDN.Trim();
			}
		}
	}
}
