using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	/// <summary>One transform algorithm: which URIs it takes, which data types it wants, and the transform itself.</summary>
	public interface Transformer
	{
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/DataType;>;")]
		java.util.List expectedDataTypes();

		DataType returnType();

		bool acceptsAlgorithm(string aAlgorithmURI);

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		object transform(object aObject, string aAlgorithmURI, object[] aParams, org.w3c.dom.Element aTransformElement, string aBaseURI);
	}
}
