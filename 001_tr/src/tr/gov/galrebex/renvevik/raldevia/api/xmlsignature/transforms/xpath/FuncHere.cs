namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.transforms.xpath
{
	/// <summary>The XML-DSig XPath function here(): the node that holds the XPath expression being evaluated.</summary>
	public class FuncHere : java.lang.Object, javax.xml.xpath.XPathFunction
	{
		private readonly org.w3c.dom.Node mHere;

		public FuncHere(org.w3c.dom.Node aHere)
		{
			this.mHere = aHere;
		}

		public virtual object evaluate(java.util.List args)
		{
			return this.mHere;
		}
	}
}
