using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	/// <summary>XML-DSig signature algorithms: the algorithm URI and the crypto signature algorithm behind it.</summary>
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class SignatureMethod : java.lang.Enum
	{
		public static readonly SignatureMethod DSA_SHA1 = new SignatureMethod("DSA_SHA1", 0, SignatureAlg.DSA_SHA1, "http://www.w3.org/2000/09/xmldsig#dsa-sha1");
		public static readonly SignatureMethod RSA_MD5 = new SignatureMethod("RSA_MD5", 1, SignatureAlg.RSA_MD5, "http://www.w3.org/2001/04/xmldsig-more#rsa-md5");
		public static readonly SignatureMethod RSA_SHA1 = new SignatureMethod("RSA_SHA1", 2, SignatureAlg.RSA_SHA1, "http://www.w3.org/2000/09/xmldsig#rsa-sha1");
		public static readonly SignatureMethod RSA_SHA256 = new SignatureMethod("RSA_SHA256", 3, SignatureAlg.RSA_SHA256, "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256");
		public static readonly SignatureMethod RSA_SHA384 = new SignatureMethod("RSA_SHA384", 4, SignatureAlg.RSA_SHA384, "http://www.w3.org/2001/04/xmldsig-more#rsa-sha384");
		public static readonly SignatureMethod RSA_SHA512 = new SignatureMethod("RSA_SHA512", 5, SignatureAlg.RSA_SHA512, "http://www.w3.org/2001/04/xmldsig-more#rsa-sha512");
		public static readonly SignatureMethod ECDSA_SHA1 = new SignatureMethod("ECDSA_SHA1", 6, SignatureAlg.ECDSA_SHA1, "http://www.w3.org/2001/04/xmldsig-more#ecdsa-sha1");
		public static readonly SignatureMethod ECDSA_SHA256 = new SignatureMethod("ECDSA_SHA256", 7, SignatureAlg.ECDSA_SHA256, "http://www.w3.org/2001/04/xmldsig-more#ecdsa-sha256");
		public static readonly SignatureMethod ECDSA_SHA384 = new SignatureMethod("ECDSA_SHA384", 8, SignatureAlg.ECDSA_SHA384, "http://www.w3.org/2001/04/xmldsig-more#ecdsa-sha384");
		public static readonly SignatureMethod ECDSA_SHA512 = new SignatureMethod("ECDSA_SHA512", 9, SignatureAlg.ECDSA_SHA512, "http://www.w3.org/2001/04/xmldsig-more#ecdsa-sha512");
		private static readonly SignatureMethod[] allValues = new SignatureMethod[] { DSA_SHA1, RSA_MD5, RSA_SHA1, RSA_SHA256, RSA_SHA384, RSA_SHA512, ECDSA_SHA1, ECDSA_SHA256, ECDSA_SHA384, ECDSA_SHA512 };

		private readonly SignatureAlg mAlgorithm;
		private readonly string mUrl;

		private SignatureMethod(string name, int ordinal, SignatureAlg aAlgorithm, string aUrl) : base(name, ordinal)
		{
			this.mAlgorithm = aAlgorithm;
			this.mUrl = aUrl;
		}

		public static SignatureMethod[] values() { return (SignatureMethod[])allValues.Clone(); }

		public SignatureAlg getAlgorithm() { return this.mAlgorithm; }
		public string getUrl() { return this.mUrl; }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.UnknownAlgorithmException" })]
		public static SignatureMethod resolve(string aUrl)
		{
			foreach (SignatureMethod m in allValues)
			{
				if (m.mUrl.Equals(aUrl)) return m;
			}
			throw new UnknownAlgorithmException(null, "unknown signature algorithm", aUrl);
		}

		/// <summary>The signature method of a signer's algorithm name ("RSA-with-SHA256" style names of SignatureAlg).</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.UnknownAlgorithmException" })]
		public static SignatureMethod resolveFromName(string aName)
		{
			foreach (SignatureMethod m in allValues)
			{
				if (m.mAlgorithm.getName().Equals(aName) || m.mAlgorithm.name().Equals(aName) || m.mUrl.Equals(aName)) return m;
			}
			throw new UnknownAlgorithmException(null, "unknown signature algorithm", aName);
		}
	}
}
