/*
 * Base for CRL matchers. matchCRL is the public entry point and forwards to the subclass's
 * _matchCRL, and the static constructor runs Matcher.InitializeStatics before any subclass's own
 * static setup continues.
 */
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.match.crl
{
	public abstract class CRLMatcher : Matcher
	{
		public static bool SingleMatchOnly;

		protected internal abstract bool _matchCRL(ECertificate eCertificate, ECRL eCRL);

		[System.Runtime.CompilerServices.SpecialName]
		public static void InitStatics()
		{
		}
		public virtual bool matchCRL(ECertificate aCertificate, ECRL aCRL)
		{
			return this._matchCRL(aCertificate, aCRL);
		}

		public CRLMatcher()
		{
		}

		static CRLMatcher()
		{
			Matcher.InitializeStatics();
		}
	}
}
