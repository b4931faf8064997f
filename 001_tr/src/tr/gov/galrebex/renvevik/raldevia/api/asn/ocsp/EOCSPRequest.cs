/*
 * Wraps an OCSP request that is built from an object or decoded from bytes or a stream, and
 * exposes its to-be-signed parts and optional signature. Each getter first checks for a missing
 * tbsRequest or a missing optional field and returns null instead of throwing, so callers must
 * handle null. Values are read from mObject on each call and are never cached.
 */
using System;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using OCSPRequest = tr.gov.galrebex.renvevik.raldevia.asn.ocsp.OCSPRequest;
using Version = tr.gov.galrebex.renvevik.raldevia.asn.ocsp.Version;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp
{
	[Serializable]
	public class EOCSPRequest : BaseASNWrapper<OCSPRequest>
    {
		public EOCSPRequest(OCSPRequest aObject)
			: base(aObject)
		{
		}

		public EOCSPRequest(byte[] aBytes)
			: base(aBytes, new OCSPRequest())
		{
		}

		/**
		 * Decodes ASN Structure from stream containing BER/DER encoded ASN
		 *
		 * @param aStream
		 * @throws RALDEVIAException
		 */
		public EOCSPRequest(java.io.InputStream aStream)
			: base(aStream, new OCSPRequest())
		{
		}

		public virtual Version getVersion()
		{
		    // The version is returned as the raw runtime object, not a wrapper.
		    return mObject.tbsRequest == null ? null : mObject.tbsRequest.version;
		}

	    public virtual EGeneralName getRequestorName()
		{
		    // Both checks are needed, because requestorName is optional and tbsRequest itself may
		    // be unset.
		    if (mObject.tbsRequest == null || mObject.tbsRequest.requestorName == null)
		    {
		        return null;
		    }
		    return new EGeneralName(mObject.tbsRequest.requestorName);
		}

	    public virtual ERequest[] getRequests()
		{
		    if (mObject.tbsRequest == null || mObject.tbsRequest.requestList == null)
		    {
		        return null;
		    }
		    // wrapArray wraps each requestList element as an ERequest, and the cast relies on it
		    // returning an array of that type.
		    return (ERequest[])wrapArray(mObject.tbsRequest.requestList.elements, typeof(ERequest));
		}

	    public virtual EExtensions getExtensions()
		{
		    if (mObject.tbsRequest == null || mObject.tbsRequest.requestExtensions == null)
		    {
		        return null;
		    }
		    return new EExtensions(mObject.tbsRequest.requestExtensions);
		}

	    public virtual ESignature getSignature()
		{
		    // The signature is optional, so an unsigned request yields null.
		    if (mObject.optionalSignature == null)
		    {
		        return null;
		    }
		    return new ESignature(mObject.optionalSignature);
		}
    }
}
