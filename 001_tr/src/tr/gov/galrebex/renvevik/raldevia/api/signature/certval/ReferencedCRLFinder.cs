using System.Collections.Generic;
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using global::java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.certval
{
	public interface ReferencedCRLFinder
	{
		/// <summary>
		/// Returns a raw list of ECRL, per the Signature attribute. Lookup failures raise
		/// RALDEVIAException, declared through Throws.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"
		})]
		[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/signature/certval/CRLSearchCriteria;)Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECRL;>;")]
		global::java.util.List find(global::tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CRLSearchCriteria crlsc);
	}
}
