using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
	/// <summary>xades:CompleteRevocationRefs: references to the CRLs (xades:CRLRefs) and OCSP responses (xades:OCSPRefs) used to validate the signer's path (XAdES-C).</summary>
	public class CompleteRevocationRefs : XAdESBaseElement, UnsignedSignaturePropertyElement
	{
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/vrefs/CRLReference;>;")]
		private readonly java.util.List mCRLReferences = new java.util.ArrayList();

		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/vrefs/OCSPReference;>;")]
		private readonly java.util.List mOCSPReferences = new java.util.ArrayList();

		private org.w3c.dom.Element mCRLRefsElement;
		private org.w3c.dom.Element mOCSPRefsElement;

		/// <summary>Class initialisation hook the subclasses call first; there is nothing to set up.</summary>
		public static void InitializeStatics()
		{
		}

		public CompleteRevocationRefs(Context aContext) : base(aContext)
		{
			this.addLineBreak();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public CompleteRevocationRefs(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			this.mCRLRefsElement = this.selectChildElement(this.getNamespace(), "CRLRefs");
			if (this.mCRLRefsElement != null)
			{
				foreach (org.w3c.dom.Element e in tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.selectNodes(((org.w3c.dom.Node)this.mCRLRefsElement).getFirstChild(), this.getNamespace(), "CRLRef"))
				{
					this.mCRLReferences.add(new CRLReference(e, aContext));
				}
			}
			this.mOCSPRefsElement = this.selectChildElement(this.getNamespace(), "OCSPRefs");
			if (this.mOCSPRefsElement != null)
			{
				foreach (org.w3c.dom.Element e in tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.selectNodes(((org.w3c.dom.Node)this.mOCSPRefsElement).getFirstChild(), this.getNamespace(), "OCSPRef"))
				{
					this.mOCSPReferences.add(new OCSPReference(e, aContext));
				}
			}
		}

		public virtual void addCRLReference(CRLReference aReference)
		{
			if (this.mCRLRefsElement == null)
			{
				this.mCRLRefsElement = this.createElement(this.getNamespace(), "CRLRefs");
				this.addLineBreak(this.mCRLRefsElement);
				if (this.mOCSPRefsElement == null)
				{
					((org.w3c.dom.Node)this.mElement).appendChild(this.mCRLRefsElement);
					this.addLineBreak();
				}
				else
				{
					((org.w3c.dom.Node)this.mElement).insertBefore(this.mCRLRefsElement, this.mOCSPRefsElement);
					((org.w3c.dom.Node)this.mElement).insertBefore(this.mContext.getDocument().createTextNode("\n"), this.mOCSPRefsElement);
				}
			}
			((org.w3c.dom.Node)this.mCRLRefsElement).appendChild(aReference.getElement());
			this.addLineBreak(this.mCRLRefsElement);
			this.mCRLReferences.add(aReference);
		}

		public virtual void addOCSPReference(OCSPReference aReference)
		{
			if (this.mOCSPRefsElement == null)
			{
				this.mOCSPRefsElement = this.createElement(this.getNamespace(), "OCSPRefs");
				this.addLineBreak(this.mOCSPRefsElement);
				((org.w3c.dom.Node)this.mElement).appendChild(this.mOCSPRefsElement);
				this.addLineBreak();
			}
			((org.w3c.dom.Node)this.mOCSPRefsElement).appendChild(aReference.getElement());
			this.addLineBreak(this.mOCSPRefsElement);
			this.mOCSPReferences.add(aReference);
		}

		public virtual int getCRLReferenceCount() { return this.mCRLReferences.size(); }

		public virtual CRLReference getCRLReference(int aIndex) { return (CRLReference)this.mCRLReferences.get(aIndex); }

		public virtual int getOCSPReferenceCount() { return this.mOCSPReferences.size(); }

		public virtual OCSPReference getOCSPReference(int aIndex) { return (OCSPReference)this.mOCSPReferences.get(aIndex); }

		public override string getLocalName() { return "CompleteRevocationRefs"; }
	}
}
