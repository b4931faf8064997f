using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.transforms
{
	/// <summary>The XSLT transform: the stylesheet is the element inside the ds:Transform element; octets in, octets out.</summary>
	public class XSLTransformer : java.lang.Object, Transformer
	{
		private static readonly java.util.List expectedTypes = java.util.Arrays.asList(new object[] { DataType.OctetStreamType });

		public virtual java.util.List expectedDataTypes() { return expectedTypes; }

		public virtual DataType returnType() { return DataType.OctetStreamType; }

		public virtual bool acceptsAlgorithm(string aAlgorithmURI)
		{
			return TransformType.XSLT.getUrl().Equals(aAlgorithmURI);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual object transform(object aObject, string aAlgorithmURI, object[] aParams, org.w3c.dom.Element aTransformElement, string aBaseURI)
		{
			org.w3c.dom.Element stylesheet = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getNextElement(((org.w3c.dom.Node)aTransformElement).getFirstChild());
			if (stylesheet == null)
			{
				throw new XMLSignatureException("transform.xslt.noStylesheet");
			}
			try
			{
				byte[] input = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document.toByteArray((java.io.InputStream)aObject);
				System.Xml.Xsl.XslCompiledTransform xslt = new System.Xml.Xsl.XslCompiledTransform();
				using (System.Xml.XmlReader sheet = new System.Xml.XmlNodeReader((System.Xml.XmlNode)stylesheet))
				{
					xslt.Load(sheet);
				}
				System.IO.MemoryStream output = new System.IO.MemoryStream();
				using (System.Xml.XmlReader source = System.Xml.XmlReader.Create(new System.IO.MemoryStream(input), org.xml.sax.helpers.JavaXmlIO.settings()))
				{
					xslt.Transform(source, null, output);
				}
				return new java.io.ByteArrayInputStream(output.ToArray());
			}
			catch (System.Xml.Xsl.XsltException ex)
			{
				throw new XMLSignatureException(ex, "transform.xslt.failed", ex.Message);
			}
			catch (System.Xml.XmlException ex)
			{
				throw new XMLSignatureException(ex, "transform.xslt.failed", ex.Message);
			}
		}
	}
}
