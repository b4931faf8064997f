namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	public partial class UnsignedSignatureProperties
	{
		partial void parseProperty(org.w3c.dom.Element aElement, Context aContext, ref UnsignedSignaturePropertyElement aProperty)
		{
			if (aProperty == null && "CounterSignature".Equals(((org.w3c.dom.Node)aElement).getLocalName()))
			{
				aProperty = new CounterSignature(aElement, aContext);
			}
		}

		/// <summary>Adds xades:CounterSignature holding the given signature.</summary>
		public virtual void addCounterSignature(XMLSignature aCounterSignature)
		{
			this.addProperty(new CounterSignature(this.mContext, aCounterSignature));
		}

		/// <summary>The counter signatures, in document order.</summary>
		public virtual java.util.List getAllCounterSignatures()
		{
			java.util.ArrayList result = new java.util.ArrayList();
			for (int i = 0; i < this.mProperties.size(); i++)
			{
				CounterSignature c = this.mProperties.get(i) as CounterSignature;
				if (c != null) result.add(c.getSignature());
			}
			return result;
		}
	}
}
