using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation
{
	/// <summary>The CRLs and OCSP responses found for each certificate of a path (as a signature's references name them).</summary>
	public class RevocationInfoMap : java.lang.Object
	{
		private readonly java.util.HashMap mCRLs = new java.util.HashMap();

		private readonly java.util.HashMap mOCSPResponses = new java.util.HashMap();

		private static java.util.List listFor(java.util.HashMap aMap, ECertificate aCertificate)
		{
			java.util.List list = (java.util.List)aMap.get(aCertificate);
			if (list == null)
			{
				list = new java.util.ArrayList();
				aMap.put(aCertificate, list);
			}
			return list;
		}

		public virtual void appendCRL(ECertificate aCertificate, ECRL aCRL)
		{
			listFor(mCRLs, aCertificate).add(aCRL);
		}

		public virtual void appendOCSPResponse(ECertificate aCertificate, EOCSPResponse aResponse)
		{
			listFor(mOCSPResponses, aCertificate).add(aResponse);
		}

		public virtual java.util.List getCRLs(ECertificate aCertificate)
		{
			java.util.List list = (java.util.List)mCRLs.get(aCertificate);
			return list ?? new java.util.ArrayList();
		}

		public virtual java.util.List getOCSPResponses(ECertificate aCertificate)
		{
			java.util.List list = (java.util.List)mOCSPResponses.get(aCertificate);
			return list ?? new java.util.ArrayList();
		}
	}
}
