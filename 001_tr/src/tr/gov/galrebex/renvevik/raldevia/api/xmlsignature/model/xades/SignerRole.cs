using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	/// <summary>
	/// xades:SignerRole: the roles the signer claims (xades:ClaimedRoles, each a xades:ClaimedRole) and the roles
	/// certified by an attribute authority (xades:CertifiedRoles).
	/// </summary>
	public class SignerRole : XAdESBaseElement
	{
		private ClaimedRole[] mClaimedRoles;

		public SignerRole(Context aContext, ClaimedRole[] aClaimedRoles) : base(aContext)
		{
			this.addLineBreak();
			this.mClaimedRoles = aClaimedRoles;
			if (aClaimedRoles != null && aClaimedRoles.Length > 0)
			{
				org.w3c.dom.Element claimedRoles = this.insertElement(this.getNamespace(), "ClaimedRoles");
				this.addLineBreak(claimedRoles);
				foreach (ClaimedRole role in aClaimedRoles)
				{
					((org.w3c.dom.Node)claimedRoles).appendChild(role.getElement());
					this.addLineBreak(claimedRoles);
				}
			}
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public SignerRole(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			org.w3c.dom.Element claimedRoles = this.selectChildElement(this.getNamespace(), "ClaimedRoles");
			org.w3c.dom.Element[] roles = claimedRoles == null ? new org.w3c.dom.Element[0]
				: tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.selectNodes(((org.w3c.dom.Node)claimedRoles).getFirstChild(), this.getNamespace(), tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.Constants.NE_CLAIMED_ROLE);
			this.mClaimedRoles = new ClaimedRole[roles.Length];
			for (int i = 0; i < roles.Length; i++)
			{
				this.mClaimedRoles[i] = new ClaimedRole(roles[i], aContext);
			}
		}

		public virtual int getClaimedRoleCount() { return this.mClaimedRoles == null ? 0 : this.mClaimedRoles.Length; }

		public virtual ClaimedRole getClaimedRole(int aIndex) { return this.mClaimedRoles[aIndex]; }

		public override string getLocalName() { return "SignerRole"; }
	}
}
