namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using ECRL = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL;
	using EOCSPResponse = tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse;

	/// <summary>
	/// The revocation information that belongs to each certificate: the CRLs and OCSP answers that a signature
	/// references for it. Certificates are compared by value.
	/// </summary>
	public class RevocationInfoMap : java.lang.Object
	{
		private readonly java.util.Map mCRLs = new java.util.HashMap();

		private readonly java.util.Map mOCSPResponses = new java.util.HashMap();

		public virtual void appendCRL(ECertificate aCertificate, ECRL aCRL)
		{
			Append(mCRLs, aCertificate, aCRL);
		}

		public virtual void appendOCSPResponse(ECertificate aCertificate, EOCSPResponse aResponse)
		{
			Append(mOCSPResponses, aCertificate, aResponse);
		}

		/// <summary>The CRLs recorded for the certificate (ECRL); an empty list when there are none.</summary>
		public virtual java.util.List getCRLs(ECertificate aCertificate)
		{
			return Get(mCRLs, aCertificate);
		}

		/// <summary>The OCSP answers recorded for the certificate (EOCSPResponse); an empty list when there are none.</summary>
		public virtual java.util.List getOCSPResponses(ECertificate aCertificate)
		{
			return Get(mOCSPResponses, aCertificate);
		}

		private static void Append(java.util.Map aMap, ECertificate aCertificate, object aItem)
		{
			java.util.List items = (java.util.List)aMap.get(aCertificate);
			if (items == null)
			{
				items = new java.util.ArrayList();
				aMap.put(aCertificate, items);
			}
			if (!items.contains(aItem))
			{
				items.add(aItem);
			}
		}

		private static java.util.List Get(java.util.Map aMap, ECertificate aCertificate)
		{
			java.util.List items = (java.util.List)aMap.get(aCertificate);
			return items == null ? new java.util.ArrayList() : new java.util.ArrayList(items);
		}
	}
}
