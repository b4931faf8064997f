using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.policy
{
	/// <summary>
	/// xades:SignaturePolicyId: the policy's identifier (xades:SigPolicyId), the transforms applied to the policy document
	/// before hashing (ds:Transforms), its hash (xades:SigPolicyHash) and its qualifiers (xades:SigPolicyQualifiers).
	/// </summary>
	public class SignaturePolicyId : XAdESBaseElement
	{
		private readonly PolicyId mPolicyId;
		private readonly Transforms mTransforms;
		private readonly SignaturePolicyHash mSignaturePolicyHash;
		private readonly java.util.List mPolicyQualifiers = new java.util.ArrayList();

		public SignaturePolicyId(Context aContext, PolicyId aPolicyId, Transforms aTransforms, SignaturePolicyHash aHash, java.util.List aQualifiers) : base(aContext)
		{
			this.addLineBreak();
			this.mPolicyId = aPolicyId;
			((org.w3c.dom.Node)this.mElement).appendChild(aPolicyId.getElement());
			this.addLineBreak();
			this.mTransforms = aTransforms;
			if (aTransforms != null)
			{
				((org.w3c.dom.Node)this.mElement).appendChild(aTransforms.getElement());
				this.addLineBreak();
			}
			this.mSignaturePolicyHash = aHash;
			if (aHash != null)
			{
				((org.w3c.dom.Node)this.mElement).appendChild(aHash.getElement());
				this.addLineBreak();
			}
			if (aQualifiers != null && aQualifiers.size() > 0)
			{
				org.w3c.dom.Element qualifiers = this.insertElement(this.getNamespace(), "SigPolicyQualifiers");
				this.addLineBreak(qualifiers);
				java.util.Iterator it = aQualifiers.iterator();
				while (it.hasNext())
				{
					SignaturePolicyQualifier qualifier = (SignaturePolicyQualifier)it.next();
					this.mPolicyQualifiers.add(qualifier);
					((org.w3c.dom.Node)qualifiers).appendChild(qualifier.getElement());
					this.addLineBreak(qualifiers);
				}
			}
		}

		public SignaturePolicyId(Context aContext, PolicyId aPolicyId, Transforms aTransforms, DigestMethod aDigestMethod, byte[] aDigestValue, java.util.List aQualifiers)
			: this(aContext, aPolicyId, aTransforms, newHash(aContext, aDigestMethod, aDigestValue), aQualifiers)
		{
		}

		private static SignaturePolicyHash newHash(Context aContext, DigestMethod aDigestMethod, byte[] aDigestValue)
		{
			if (aDigestMethod == null || aDigestValue == null)
			{
				return null;
			}
			SignaturePolicyHash hash = new SignaturePolicyHash(aContext);
			hash.setDigestMethod(aDigestMethod);
			hash.setDigestValue(aDigestValue);
			return hash;
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public SignaturePolicyId(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			org.w3c.dom.Element policyId = this.selectChildElement(this.getNamespace(), "SigPolicyId");
			if (policyId == null)
			{
				throw new XMLSignatureException("xml.WrongContent", "SignaturePolicyId");
			}
			this.mPolicyId = new PolicyId(policyId, aContext);
			org.w3c.dom.Element transforms = this.selectChildElement(Constants.NS_XMLDSIG, Constants.TAG_TRANSFORMS);
			if (transforms != null)
			{
				this.mTransforms = new Transforms(transforms, aContext);
			}
			org.w3c.dom.Element hash = this.selectChildElement(this.getNamespace(), "SigPolicyHash");
			if (hash != null)
			{
				this.mSignaturePolicyHash = new SignaturePolicyHash(hash, aContext);
			}
			org.w3c.dom.Element qualifiers = this.selectChildElement(this.getNamespace(), "SigPolicyQualifiers");
			if (qualifiers != null)
			{
				foreach (org.w3c.dom.Element e in tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.selectNodes(((org.w3c.dom.Node)qualifiers).getFirstChild(), this.getNamespace(), "SigPolicyQualifier"))
				{
					this.mPolicyQualifiers.add(new SignaturePolicyQualifier(e, aContext));
				}
			}
		}

		public virtual PolicyId getPolicyId() { return this.mPolicyId; }

		public virtual Transforms getTransforms() { return this.mTransforms; }

		public virtual SignaturePolicyHash getSignaturePolicyHash() { return this.mSignaturePolicyHash; }

		public virtual DigestMethod getDigestMethod() { return this.mSignaturePolicyHash == null ? null : this.mSignaturePolicyHash.getDigestMethod(); }

		public virtual byte[] getDigestValue() { return this.mSignaturePolicyHash == null ? null : this.mSignaturePolicyHash.getDigestValue(); }

		public virtual int getPolicyQualifierCount() { return this.mPolicyQualifiers.size(); }

		public virtual SignaturePolicyQualifier getPolicyQualifier(int aIndex) { return (SignaturePolicyQualifier)this.mPolicyQualifiers.get(aIndex); }

		public override string getLocalName() { return "SignaturePolicyId"; }
	}
}
