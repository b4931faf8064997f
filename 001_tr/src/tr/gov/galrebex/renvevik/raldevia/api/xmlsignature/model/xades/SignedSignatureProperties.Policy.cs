using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.policy;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	public partial class SignedSignatureProperties
	{
		private SignaturePolicyIdentifier mSignaturePolicyIdentifier;

		partial void parseOtherProperties(org.w3c.dom.Element aElement, Context aContext)
		{
			org.w3c.dom.Element policy = this.selectChildElement(this.getNamespace(), "SignaturePolicyIdentifier");
			if (policy != null)
			{
				this.mSignaturePolicyIdentifier = new SignaturePolicyIdentifier(policy, aContext);
			}
		}

		public virtual SignaturePolicyIdentifier getSignaturePolicyIdentifier() { return this.mSignaturePolicyIdentifier; }

		public virtual void setSignaturePolicyIdentifier(SignaturePolicyIdentifier aIdentifier)
		{
			if (this.mSignaturePolicyIdentifier != null)
			{
				this.mElement.removeChild(this.mSignaturePolicyIdentifier.getElement());
			}
			this.mSignaturePolicyIdentifier = aIdentifier;
			this.insertBeforeSignerRole(aIdentifier.getElement());
		}
	}
}
