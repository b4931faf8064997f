using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo
{
	/// <summary>ds:KeyValue: holds one public key as RSAKeyValue, DSAKeyValue or ECKeyValue.</summary>
	public partial class KeyValue : BaseElement, KeyInfoElement
	{
		private KeyValueElement mValue;

		/// <summary>A KeyValue for an RSA, DSA or EC public key.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public KeyValue(Context aContext, java.security.PublicKey aPublicKey) : base(aContext)
		{
			if (aPublicKey is java.security.interfaces.RSAPublicKey)
			{
				this.mValue = new RSAKeyValue(aContext, (java.security.interfaces.RSAPublicKey)aPublicKey);
			}
			else if (aPublicKey is java.security.interfaces.DSAPublicKey)
			{
				this.mValue = new DSAKeyValue(aContext, (java.security.interfaces.DSAPublicKey)aPublicKey);
			}
			else
			{
				this.createECKeyValue(aContext, aPublicKey, ref this.mValue);
			}
			if (this.mValue == null)
			{
				throw new XMLSignatureException("unknown.key.type", aPublicKey);
			}
			this.addLineBreak();
			((org.w3c.dom.Node)this.mElement).appendChild(this.mValue.getElement());
			this.addLineBreak();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public KeyValue(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			org.w3c.dom.Element child = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getNextElement(((org.w3c.dom.Node)aElement).getFirstChild());
			if (child == null)
			{
				throw new XMLSignatureException("xml.WrongContent", "KeyValue");
			}
			string name = ((org.w3c.dom.Node)child).getLocalName();
			if ("RSAKeyValue".Equals(name))
			{
				this.mValue = new RSAKeyValue(child, aContext);
			}
			else if ("DSAKeyValue".Equals(name))
			{
				this.mValue = new DSAKeyValue(child, aContext);
			}
			else if ("ECKeyValue".Equals(name))
			{
				this.parseECKeyValue(child, aContext, ref this.mValue);
			}
			if (this.mValue == null)
			{
				throw new XMLSignatureException("unknown.key.type", name);
			}
		}

		/// <summary>EC keys are handled in the EC part of this class (it needs the EC key classes).</summary>
		partial void createECKeyValue(Context aContext, java.security.PublicKey aPublicKey, ref KeyValueElement aValue);

		partial void parseECKeyValue(org.w3c.dom.Element aElement, Context aContext, ref KeyValueElement aValue);

		public virtual KeyValueElement getValue()
		{
			return this.mValue;
		}

		public override string getLocalName()
		{
			return "KeyValue";
		}
	}
}
