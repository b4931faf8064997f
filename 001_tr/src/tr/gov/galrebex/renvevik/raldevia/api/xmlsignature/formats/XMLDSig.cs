using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.algorithms;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{
	/// <summary>
	/// Plain XML-DSig: digests the references, signs the canonical SignedInfo, puts certificates or keys into KeyInfo,
	/// and checks the references and the signature value. The XAdES levels build on it.
	/// </summary>
	public partial class XMLDSig : java.lang.Object, SignatureFormat
	{
		protected internal Context mContext;
		protected internal XMLSignature mSignature;

		/// <summary>Class initialisation hook the subclasses call first; there is nothing to set up.</summary>
		public static void InitializeStatics()
		{
		}

		public XMLDSig(Context aContext, XMLSignature aSignature)
		{
			this.mContext = aContext;
			this.mSignature = aSignature;
		}

		/// <summary>The digest algorithm URI of the signature's references (SHA-256 when it has none).</summary>
		public virtual string getDigestAlgorithmUrl()
		{
			SignedInfo signedInfo = this.mSignature.getSignedInfo();
			if (signedInfo.getReferenceCount() > 0)
			{
				return signedInfo.getReference(0).getDigestMethod().getUrl();
			}
			return DigestMethod.SHA_256.getUrl();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual XMLSignature sign(BaseSigner aSigner)
		{
			SignedInfo signedInfo = this.mSignature.getSignedInfo();
			for (int i = 0; i < signedInfo.getReferenceCount(); i++)
			{
				signedInfo.getReference(i).generateDigestValue();
			}
			BaseXmlSignatureAlgorithm algorithm = BaseXmlSignatureAlgorithm.getInstance(signedInfo.getSignatureMethod());
			algorithm.initSign(aSigner);
			algorithm.update(signedInfo.getCanonicalizedBytes());
			this.mSignature.setSignatureValue(algorithm.sign());
			return this.mSignature;
		}

		/// <summary>Checks every reference digest, then the signature value over the canonical SignedInfo.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual SignatureValidationResult validateCore(java.security.Key aKey)
		{
			SignedInfo signedInfo = this.mSignature.getSignedInfo();
			for (int i = 0; i < signedInfo.getReferenceCount(); i++)
			{
				Reference reference = signedInfo.getReference(i);
				if (!reference.verify())
				{
					return new SignatureValidationResult(ValidationResultType.InvalidResult, I18n.translate("validation.reference.digestMismatch"), reference.getURI());
				}
			}
			byte[] signatureValue = this.mSignature.getSignatureValue();
			if (signatureValue == null)
			{
				return new SignatureValidationResult(ValidationResultType.InvalidResult, I18n.translate("validation.signature.noValue"), null);
			}
			BaseXmlSignatureAlgorithm algorithm = BaseXmlSignatureAlgorithm.getInstance(signedInfo.getSignatureMethod());
			algorithm.initVerify((java.security.PublicKey)aKey);
			algorithm.update(signedInfo.getCanonicalizedBytes());
			if (!algorithm.verify(signatureValue))
			{
				return new SignatureValidationResult(ValidationResultType.InvalidResult, I18n.translate("validation.signature.valueMismatch"), null);
			}
			return new SignatureValidationResult(ValidationResultType.ValidResult, I18n.translate("validation.signature.valid"), null);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual XMLSignature createCounterSignature()
		{
			throw new XMLSignatureException("format.notSupported", "createCounterSignature");
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual SignatureFormat evolveToT() { throw new XMLSignatureException("format.notSupported", "XAdES-T"); }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual SignatureFormat evolveToC() { throw new XMLSignatureException("format.notSupported", "XAdES-C"); }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual SignatureFormat evolveToX1() { throw new XMLSignatureException("format.notSupported", "XAdES-X type 1"); }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual SignatureFormat evolveToX2() { throw new XMLSignatureException("format.notSupported", "XAdES-X type 2"); }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual SignatureFormat evolveToXL() { throw new XMLSignatureException("format.notSupported", "XAdES-X-L"); }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual SignatureFormat evolveToA() { throw new XMLSignatureException("format.notSupported", "XAdES-A"); }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual SignatureFormat addArchiveTimeStamp() { throw new XMLSignatureException("format.notSupported", "ArchiveTimeStamp"); }
	}
}
