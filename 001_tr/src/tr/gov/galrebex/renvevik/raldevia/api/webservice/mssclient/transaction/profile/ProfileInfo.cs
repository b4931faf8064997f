namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.profile
{
	/// <summary>
	/// What a profile query tells about the user's signing certificate; a field the reply did not
	/// carry stays null.
	/// </summary>
	public class ProfileInfo : java.lang.Object
	{
		private string serialNumber;
		private string issuerName;
		private string certIssuerDN;
		private string mssProfileURI;
		private string certHash;
		private string digestAlg;

		public virtual void SetSerialNumber(string aSerialNumber) { serialNumber = aSerialNumber; }
		public virtual string GetSerialNumber() { return serialNumber; }

		public virtual void SetIssuerName(string aIssuerName) { issuerName = aIssuerName; }
		public virtual string GetIssuerName() { return issuerName; }

		public virtual void SetCertIssuerDN(string aCertIssuerDN) { certIssuerDN = aCertIssuerDN; }
		public virtual string GetCertIssuerDN() { return certIssuerDN; }

		public virtual void setMssProfileURI(string aMssProfileURI) { mssProfileURI = aMssProfileURI; }
		public virtual string getMssProfileURI() { return mssProfileURI; }

		public virtual void SetCertHash(string aCertHash) { certHash = aCertHash; }
		public virtual string GetCertHash() { return certHash; }

		public virtual void setDigestAlg(string aDigestAlg) { digestAlg = aDigestAlg; }
		public virtual string getDigestAlg() { return digestAlg; }
	}
}
