namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation
{
	using ECRL = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL;
	using CRLStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.CRLStatusInfo;

	/// <summary>The CRLs a validation system has already checked, with their results, so that each CRL is checked once (keyed by its encoding).</summary>
	public class CRLValidationCache : java.lang.Object
	{
		private readonly System.Collections.Generic.Dictionary<string, CRLStatusInfo> mResults = new System.Collections.Generic.Dictionary<string, CRLStatusInfo>();
		private readonly java.util.List mCheckedCRLs = new java.util.ArrayList();

		private static string Key(ECRL aCRL)
		{
			return System.Convert.ToBase64String(aCRL.getEncoded());
		}

		/// <summary>The earlier result for the CRL, or null.</summary>
		public virtual CRLStatusInfo getCheckResult(ECRL aCRL)
		{
			CRLStatusInfo info;
			return mResults.TryGetValue(Key(aCRL), out info) ? info : null;
		}

		public virtual void addCheckResult(CRLStatusInfo aInfo)
		{
			string key = Key(aInfo.getCRL());
			if (!mResults.ContainsKey(key))
			{
				mCheckedCRLs.add(aInfo.getCRL());
			}
			mResults[key] = aInfo;
		}

		/// <summary>The CRLs checked so far (ECRL).</summary>
		public virtual java.util.List getCheckedCRLs()
		{
			return mCheckedCRLs;
		}
	}
}
