using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature
{
	/// <summary>
	/// One signer of a CMS signed-data: its SignerInfo, its level, its attributes, its certificate and
	/// its counter-signers. The level classes (BaseSignature2 and its subclasses) implement it.
	/// </summary>
	public interface Signer
	{
		ESignerInfo getSignerInfo();

		ESignatureType getType();

		BaseSignedData getBaseSignedData();

		ECertificate getSignerCertificate();

		[IKVM.Attributes.Signature("(Lcom/garlabex/asn1j/runtime/Asn1ObjectIdentifier;)Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/cms/EAttribute;>;")]
		java.util.List getSignedAttribute(Asn1ObjectIdentifier aOID);

		[IKVM.Attributes.Signature("(Lcom/garlabex/asn1j/runtime/Asn1ObjectIdentifier;)Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/cms/EAttribute;>;")]
		java.util.List getUnsignedAttribute(Asn1ObjectIdentifier aOID);

		[IKVM.Attributes.Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/signature/Signer;>;")]
		java.util.List getCounterSigners();

		bool isTurkishprofile();

		bool _checkIfSignerIsESAV2();

		bool _checkIfSignerIsESAV3();

		java.util.Calendar getESAv2Time();

		java.util.Calendar getESAv3Time();
	}
}
