namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.transforms.xpath
{
	/// <summary>Resolves the one extension function XPath transforms use, here() (in whatever namespace it is called), with no arguments.</summary>
	public class XPathFunctionResolverImpl : java.lang.Object, javax.xml.xpath.XPathFunctionResolver
	{
		private readonly FuncHere mHere;

		public XPathFunctionResolverImpl(FuncHere aHere)
		{
			this.mHere = aHere;
		}

		public virtual javax.xml.xpath.XPathFunction resolveFunction(javax.xml.@namespace.QName functionName, int arity)
		{
			if ("here".Equals(functionName.getLocalPart()) && arity == 0)
			{
				return this.mHere;
			}
			return null;
		}
	}
}
