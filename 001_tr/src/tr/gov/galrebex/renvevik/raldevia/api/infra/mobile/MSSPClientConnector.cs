namespace tr.gov.galrebex.renvevik.raldevia.api.infra.mobile
{
	/// <summary>
	/// The link between MobileSigner and one operator's MSSP: asks the mobile user to sign and
	/// tells which certificate (and with it, which signer identifier and signing-certificate
	/// attributes) the signature belongs to.
	/// </summary>
	public interface MSSPClientConnector
	{
		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		byte[] sign(byte[] dataToBeSigned, tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode aMode, tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.UserIdentifier aUserID, tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aSigningCert, string informativeText, string aSigningAlg, global::java.security.spec.AlgorithmParameterSpec aParams);

		tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate getSigningCert();

		tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerIdentifier getSignerIdentifier();

		tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg getDigestAlg();

		tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificate getSigningCertAttr();

		tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificateV2 getSigningCertAttrv2();
	}
}
