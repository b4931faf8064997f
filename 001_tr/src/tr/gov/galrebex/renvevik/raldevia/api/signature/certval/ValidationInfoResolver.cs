using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.signature.certval.match;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.certval
{
	/// <summary>
	/// Finds the certificates, CRLs and OCSP responses a signature refers to: first among the ones handed in
	/// (from the signature, its DSS or the caller), then through the registered finders (certificate store...).
	/// </summary>
	public class ValidationInfoResolver : java.lang.Object
	{
		private readonly java.util.List mCertificates = new java.util.ArrayList();
		private readonly java.util.List mCRLs = new java.util.ArrayList();
		private readonly java.util.List mOCSPResponses = new java.util.ArrayList();
		private readonly java.util.List mCertificateFinders = new java.util.ArrayList();
		private readonly java.util.List mCRLFinders = new java.util.ArrayList();
		private readonly java.util.List mOCSPFinders = new java.util.ArrayList();
		private readonly CertificateCriteriaMatcher mCertificateMatcher = new CertificateCriteriaMatcher();
		private readonly CRLCriteriaMatcher mCRLMatcher = new CRLCriteriaMatcher();
		private readonly OCSPResponseCriteriaMatcher mOCSPMatcher = new OCSPResponseCriteriaMatcher();

		public virtual void addCertificateResolvers(params ReferencedCertificateFinder[] aFinders)
		{
			foreach (ReferencedCertificateFinder f in aFinders) this.mCertificateFinders.add(f);
		}

		public virtual void addCrlResolvers(params ReferencedCRLFinder[] aFinders)
		{
			foreach (ReferencedCRLFinder f in aFinders) this.mCRLFinders.add(f);
		}

		public virtual void addOcspResolvers(params ReferencedOCSPResponseFinder[] aFinders)
		{
			foreach (ReferencedOCSPResponseFinder f in aFinders) this.mOCSPFinders.add(f);
		}

		public virtual void addCertificates(java.util.Collection aCertificates)
		{
			if (aCertificates != null) this.mCertificates.addAll(aCertificates);
		}

		public virtual void addCRLs(java.util.Collection aCRLs)
		{
			if (aCRLs != null) this.mCRLs.addAll(aCRLs);
		}

		public virtual void addOCSPResponses(java.util.Collection aResponses)
		{
			if (aResponses != null) this.mOCSPResponses.addAll(aResponses);
		}

		public virtual java.util.List getInitialCertificates() { return this.mCertificates; }
		public virtual java.util.List getInitialCRLs() { return this.mCRLs; }
		public virtual java.util.List getInitialOCSPResponses() { return this.mOCSPResponses; }

		public virtual java.util.List resolve(CertificateSearchCriteria aCriteria)
		{
			java.util.List found = new java.util.ArrayList();
			java.util.Iterator it = this.mCertificates.iterator();
			while (it.hasNext())
			{
				ECertificate c = (ECertificate)it.next();
				if (this.mCertificateMatcher.match(aCriteria, c)) found.add(c);
			}
			if (found.isEmpty())
			{
				it = this.mCertificateFinders.iterator();
				while (it.hasNext() && found.isEmpty())
				{
					java.util.List l = ((ReferencedCertificateFinder)it.next()).find(aCriteria);
					if (l != null) found.addAll(l);
				}
			}
			return found;
		}

		public virtual java.util.List resolve(CRLSearchCriteria aCriteria)
		{
			java.util.List found = new java.util.ArrayList();
			java.util.Iterator it = this.mCRLs.iterator();
			while (it.hasNext())
			{
				ECRL c = (ECRL)it.next();
				if (this.mCRLMatcher.match(aCriteria, c)) found.add(c);
			}
			if (found.isEmpty())
			{
				it = this.mCRLFinders.iterator();
				while (it.hasNext() && found.isEmpty())
				{
					java.util.List l = ((ReferencedCRLFinder)it.next()).find(aCriteria);
					if (l != null) found.addAll(l);
				}
			}
			return found;
		}

		public virtual java.util.List resolve(OCSPSearchCriteria aCriteria)
		{
			java.util.List found = new java.util.ArrayList();
			java.util.Iterator it = this.mOCSPResponses.iterator();
			while (it.hasNext())
			{
				EOCSPResponse r = (EOCSPResponse)it.next();
				if (this.mOCSPMatcher.match(aCriteria, r)) found.add(r);
			}
			if (found.isEmpty())
			{
				it = this.mOCSPFinders.iterator();
				while (it.hasNext() && found.isEmpty())
				{
					java.util.List l = ((ReferencedOCSPResponseFinder)it.next()).find(aCriteria);
					if (l != null) found.addAll(l);
				}
			}
			return found;
		}
	}
}
