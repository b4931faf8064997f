using sun.security.util;
using sun.security.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs
{
	/// <summary>
	/// A PKCS#7 SignerInfo (version 1): issuer and serial, digest algorithm, [0] authenticated
	/// attributes, signature algorithm, signature, [1] unauthenticated attributes.
	/// </summary>
	public class SignerInfo : java.lang.Object
	{
		private readonly X500Name issuerName;
		private readonly java.math.BigInteger certificateSerialNumber;
		private readonly AlgorithmId digestAlgorithmId;
		private readonly PKCS9Attributes authenticatedAttributes;
		private readonly AlgorithmId digestEncryptionAlgorithmId;
		private readonly byte[] encryptedDigest;
		private readonly PKCS9Attributes unauthenticatedAttributes;

		public SignerInfo(X500Name aIssuerName, java.math.BigInteger aSerial, AlgorithmId aDigestAlgorithmId, PKCS9Attributes aAuthenticatedAttributes, AlgorithmId aDigestEncryptionAlgorithmId, byte[] aEncryptedDigest, PKCS9Attributes aUnauthenticatedAttributes)
		{
			issuerName = aIssuerName;
			certificateSerialNumber = aSerial;
			digestAlgorithmId = aDigestAlgorithmId;
			authenticatedAttributes = aAuthenticatedAttributes;
			digestEncryptionAlgorithmId = aDigestEncryptionAlgorithmId;
			encryptedDigest = aEncryptedDigest;
			unauthenticatedAttributes = aUnauthenticatedAttributes;
		}

		public virtual void derEncode(DerOutputStream aOut)
		{
			DerOutputStream body = new DerOutputStream();
			body.putInteger(1);
			DerOutputStream issuerAndSerial = new DerOutputStream();
			issuerName.encode(issuerAndSerial);
			issuerAndSerial.putInteger(certificateSerialNumber);
			body.write(DerValue.tag_Sequence, issuerAndSerial);
			digestAlgorithmId.encode(body);
			if (authenticatedAttributes != null)
				authenticatedAttributes.encode(unchecked((byte)0xA0), body);
			digestEncryptionAlgorithmId.encode(body);
			body.putOctetString(encryptedDigest);
			if (unauthenticatedAttributes != null)
				unauthenticatedAttributes.encode(unchecked((byte)0xA1), body);
			aOut.write(DerValue.tag_Sequence, body);
		}
	}
}
