using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	/// <summary>XML-DSig digest algorithms: the algorithm URI and the crypto digest behind it.</summary>
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class DigestMethod : java.lang.Enum
	{
		public static readonly DigestMethod MD5 = new DigestMethod("MD5", 0, DigestAlg.MD5, "http://www.w3.org/2001/04/xmldsig-more#md5");
		public static readonly DigestMethod SHA_1 = new DigestMethod("SHA_1", 1, DigestAlg.SHA1, "http://www.w3.org/2000/09/xmldsig#sha1");
		public static readonly DigestMethod SHA_224 = new DigestMethod("SHA_224", 2, DigestAlg.SHA224, "http://www.w3.org/2001/04/xmldsig-more#sha224");
		public static readonly DigestMethod SHA_256 = new DigestMethod("SHA_256", 3, DigestAlg.SHA256, "http://www.w3.org/2001/04/xmlenc#sha256");
		public static readonly DigestMethod SHA_384 = new DigestMethod("SHA_384", 4, DigestAlg.SHA384, "http://www.w3.org/2001/04/xmldsig-more#sha384");
		public static readonly DigestMethod SHA_512 = new DigestMethod("SHA_512", 5, DigestAlg.SHA512, "http://www.w3.org/2001/04/xmlenc#sha512");
		public static readonly DigestMethod RIPEMD_160 = new DigestMethod("RIPEMD_160", 6, DigestAlg.RIPEMD160, "http://www.w3.org/2001/04/xmlenc#ripemd160");
		private static readonly DigestMethod[] allValues = new DigestMethod[] { MD5, SHA_1, SHA_224, SHA_256, SHA_384, SHA_512, RIPEMD_160 };

		private readonly DigestAlg mAlgorithm;
		private readonly string mUrl;

		private DigestMethod(string name, int ordinal, DigestAlg aAlgorithm, string aUrl) : base(name, ordinal)
		{
			this.mAlgorithm = aAlgorithm;
			this.mUrl = aUrl;
		}

		public static DigestMethod[] values() { return (DigestMethod[])allValues.Clone(); }

		public DigestAlg getAlgorithm() { return this.mAlgorithm; }
		public string getUrl() { return this.mUrl; }

		/// <summary>The digest method of an algorithm URI.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.UnknownAlgorithmException" })]
		public static DigestMethod resolve(string aUrl)
		{
			foreach (DigestMethod m in allValues)
			{
				if (m.mUrl.Equals(aUrl)) return m;
			}
			throw new UnknownAlgorithmException(null, "unknown digest algorithm", aUrl);
		}

		/// <summary>The digest method of a crypto digest algorithm.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.UnknownAlgorithmException" })]
		public static DigestMethod resolveFromName(DigestAlg aAlgorithm)
		{
			foreach (DigestMethod m in allValues)
			{
				if ((object)m.mAlgorithm == (object)aAlgorithm) return m;
			}
			throw new UnknownAlgorithmException(null, "unknown digest algorithm", aAlgorithm);
		}

		/// <summary>The digest method named by an algorithm URI or a digest name ("SHA-256", "SHA256").</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.UnknownAlgorithmException" })]
		public static DigestMethod resolveFromName(string aName)
		{
			foreach (DigestMethod m in allValues)
			{
				if (m.mUrl.Equals(aName) || m.name().Equals(aName) || m.mAlgorithm.getName().Equals(aName) || m.mAlgorithm.name().Equals(aName)) return m;
			}
			throw new UnknownAlgorithmException(null, "unknown digest algorithm", aName);
		}
	}
}
