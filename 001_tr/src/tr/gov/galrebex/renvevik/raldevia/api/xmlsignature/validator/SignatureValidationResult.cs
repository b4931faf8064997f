using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	/// <summary>The result of validating a whole signature: the core result plus the results of every check run on it.</summary>
	public class SignatureValidationResult : ValidationResult
	{
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/validator/ValidationResult;>;")]
		private readonly java.util.List mItems = new java.util.ArrayList();

		public SignatureValidationResult(ValidationResultType aType, string aMessage, string aCheckMessage)
			: base(aType, aMessage, aCheckMessage, null, ikvm.@internal.ClassLiteral<tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature>.Value)
		{
		}

		private tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo mCertificateStatusInfo;

		public virtual void addItem(ValidationResult aResult) { this.mItems.add(aResult); }

		/// <summary>The status of the signer's certificate, when it was validated.</summary>
		public virtual tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo getCertificateStatusInfo() { return this.mCertificateStatusInfo; }

		public virtual void setCertificateStatusInfo(tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo aInfo) { this.mCertificateStatusInfo = aInfo; }

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/validator/ValidationResult;>;")]
		public virtual java.util.List getItems() { return this.mItems; }

		public override string toString()
		{
			java.lang.StringBuilder sb = new java.lang.StringBuilder(base.toString());
			for (int i = 0; i < this.mItems.size(); i++)
			{
				sb.append("\n  ").append(this.mItems.get(i));
			}
			return sb.toString();
		}
	}
}
