/*
 * Wraps an OCSP CrlID that can be made empty, from a decoded object or from encoded bytes. As an
 * ExtensionType, it can also be turned into an extension under the OCSP CRL object identifier.
 */
using System;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using CrlID = tr.gov.galrebex.renvevik.raldevia.asn.ocsp.CrlID;
using Extensions = tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp
{
	//CrlID ::= SEQUENCE {
	//crlUrl[0] EXPLICIT IA5String OPTIONAL,
	//crlNum[1] EXPLICIT INTEGER OPTIONAL,
	//crlTime[2] EXPLICIT GeneralizedTime OPTIONAL}
	[Serializable]
	public class ECrlID : BaseASNWrapper<CrlID>, ExtensionType
	{
		public ECrlID(CrlID aObject)
			: base(aObject)
		{
		}

	    /// <summary>
	    /// The base constructor decodes aBytes into the fresh CrlID.
	    /// </summary>
	    public ECrlID(byte[] aBytes)
			: base(aBytes, new CrlID())
		{
		}

	    public ECrlID()
			: base(new CrlID())
		{
		}

		public virtual EExtension toExtension(Boolean aCritic)
		{
		    // This wrapper itself is passed as the extension value, and aCritic sets the critical
		    // flag.
		    return new EExtension(new Asn1ObjectIdentifier(_ocspValues.PkixOcspCrlOid), aCritic, this);
		}
	}
}
