/*
 * Wraps a decoded OCSP CertID so callers read and write its four fields as byte arrays, a
 * BigInteger and wrapper types rather than ASN.1 runtime classes. Getters read straight from the
 * wrapped mObject. Setters replace a field with a newly built runtime object, so each change is
 * made in the wrapped structure itself.
 */
using System;
using com.garlabex.asn1j.runtime;
using java.math;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using AlgorithmIdentifier = tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier;
using CertID = tr.gov.galrebex.renvevik.raldevia.asn.ocsp.CertID;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp
{
	//CertID ::= SEQUENCE {
	//        hashAlgorithm AlgorithmIdentifier,
	//        issuerNameHash OCTET STRING, -- Hash of Issuer's DN
	//        issuerKeyHash OCTET STRING, -- Hash of Issuer's public key
	//        serialNumber CertificateSerialNumber
	//}
	[Serializable]
	public class ECertID : BaseASNWrapper<CertID>
	{
		public ECertID(CertID aObject)
			: base(aObject)
		{
		}

		public virtual EAlgorithmIdentifier getHashAlgorithm()
		{
		    // A new wrapper is built on every call, so two calls return distinct wrapper objects.
		    return new EAlgorithmIdentifier(mObject.hashAlgorithm);
		}

	    public virtual byte[] getIssuerNameHash()
		{
			return mObject.issuerNameHash.value;
		}

		public virtual byte[] getIssuerKeyHash()
		{
			return mObject.issuerKeyHash.value;
		}

		public virtual BigInteger getSerialNumber()
		{
			return mObject.serialNumber.value;
		}

		public virtual String getSerialNumberInHex()
		{
			// toByteArray gives the minimal big-endian two's-complement form, so a serial of 128
			// becomes the bytes 00 80, and that leading zero byte is passed on to the string.
			return StringUtil.toString(mObject.serialNumber.value.toByteArray());
		}

		public virtual void setHashAlgorithm(EAlgorithmIdentifier aAlgorithmIdentifier)
		{
			// The argument's inner object must be an AlgorithmIdentifier, or the cast throws.
			mObject.hashAlgorithm = (AlgorithmIdentifier) aAlgorithmIdentifier.getObject();
		}

	    public virtual void setIssuerNameHash(byte[] aValue)
		{
			// The array is handed to a new octet string with no check for null here.
			mObject.issuerNameHash = new Asn1OctetString(aValue);
		}

		public virtual void setIssuerKeyHash(byte[] aValue)
		{
			mObject.issuerKeyHash = new Asn1OctetString(aValue);
		}

		public virtual void setSerialNumber(BigInteger aSerialNumber)
		{
			mObject.serialNumber = new Asn1BigInteger(aSerialNumber);
		}
	}
}
