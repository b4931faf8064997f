using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config
{
	/// <summary>The digest algorithms the engine uses for references, certificate and OCSP digests.</summary>
	public class AlgorithmsConfig : java.lang.Object
	{
		private DigestMethod mDigestMethod;
		private DigestAlg mDigestAlgForOCSP;

		/// <summary>SHA-256 for everything.</summary>
		public AlgorithmsConfig()
		{
			this.mDigestMethod = DigestMethod.SHA_256;
			this.mDigestAlgForOCSP = DigestAlg.SHA256;
		}

		/// <summary>The algorithms of the generic signature configuration.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.UnknownAlgorithmException" })]
		public AlgorithmsConfig(tr.gov.galrebex.renvevik.raldevia.api.signature.config.AlgorithmsConfig aConfig)
		{
			this.mDigestMethod = DigestMethod.resolveFromName(aConfig.getDigestAlg());
			this.mDigestAlgForOCSP = aConfig.getDigestAlgForOCSP();
		}

		public virtual DigestMethod getDigestMethod() { return this.mDigestMethod; }
		public virtual void setDigestMethod(DigestMethod aMethod) { this.mDigestMethod = aMethod; }
		public virtual DigestAlg getDigestAlgForOCSP() { return this.mDigestAlgForOCSP; }
	}
}
