using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature
{
	/// <summary>A signature of any format, as the format-neutral facade sees it.</summary>
	public interface Signature
	{
		SignatureContainer getContainer();

		void setSigningTime(java.util.Calendar aTime);

		java.util.Calendar getSigningTime();

		void setSignaturePolicy(tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.SignaturePolicyIdentifier aPolicy);

		tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.SignaturePolicyIdentifier getSignaturePolicy();

		ECertificate getSignerCertificate();

		SignatureType getSignatureType();

		/// <summary>Adds data the signature covers; detached: the data is referenced, not carried inside.</summary>
		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		void addContent(Signable aContent, bool aAttached);

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/signature/Signable;>;")]
		java.util.List getContents();

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		void sign(BaseSigner aSigner);

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		void upgrade(SignatureType aType);

		Signature createCounterSignature(ECertificate aCertificate);

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/signature/Signature;>;")]
		java.util.List getCounterSignatures();

		SignatureValidationResult verify();

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/signature/attribute/TimestampInfo;>;")]
		java.util.List getAllTimestampInfos();

		object getUnderlyingObject();
	}
}
