namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	using XmlUtil = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil;
	using Element = org.w3c.dom.Element;

	/// <summary>
	/// The SignerRole element in a digital signature is intended to capture the signer's
	/// role. This element contains one child element, whose name is
	/// &lt;xades:ClaimedRole&gt; and the value of that element is an XML string representing
	/// role (e.g., CEO,Manager, Contractor, etc.).
	/// </summary>
	public class ClaimedRole : Any
	{
		public ClaimedRole(Context aContext) : base(aContext)
		{
		}

		public ClaimedRole(Context aContext, string aRoleName) : base(aContext)
		{
			this.mElement.appendChild(this.getDocument().createTextNode(aRoleName));
		}
		/// <summary>
		/// Creates this element from xml format
		/// </summary>
		/// <exception cref="XMLSignatureException"> </exception>
		public ClaimedRole(Element aElement, Context aContext) : base(aElement, aContext)
		{

		}

		public override string getNamespace()
		{
			return tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.Constants.XADES_NS;
		}

		public override string getLocalName()
		{
			return tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.Constants.NE_CLAIMED_ROLE;
		}

	}
}
