using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model
{
	/// <summary>ds:Transforms: the ordered transforms of a reference, and running them over the referenced data.</summary>
	public class Transforms : BaseElement
	{
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/Transform;>;")]
		private readonly java.util.List mTransforms = new java.util.ArrayList();

		public Transforms(Context aContext) : base(aContext)
		{
			this.addLineBreak();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public Transforms(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			org.w3c.dom.Element[] elements = this.selectChildren(Constants.NS_XMLDSIG, Constants.TAG_TRANSFORM);
			foreach (org.w3c.dom.Element e in elements)
			{
				this.mTransforms.add(new Transform(e, aContext));
			}
		}

		public virtual void addTransform(Transform aTransform)
		{
			this.mTransforms.add(aTransform);
			((org.w3c.dom.Node)this.mElement).appendChild(aTransform.getElement());
			this.addLineBreak();
		}

		public virtual int getTransformCount() { return this.mTransforms.size(); }
		public virtual Transform getTransform(int aIndex) { return (Transform)this.mTransforms.get(aIndex); }

		/// <summary>Runs the transforms in order; the result is a node set (DOMDocument) or an octet stream.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document apply(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document aDocument)
		{
			object data = aDocument;
			for (int i = 0; i < this.mTransforms.size(); i++)
			{
				Transform t = (Transform)this.mTransforms.get(i);
				data = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.transforms.TransformEngine.transform(data, t.getAlgorithm(), t.getParameters(), t.getElement(), this.mContext.getBaseURIStr());
			}
			if (data is tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document)
			{
				return (tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document)data;
			}
			if (data is org.w3c.dom.NodeList)
			{
				return new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.DOMDocument((org.w3c.dom.NodeList)data, aDocument.getURI(), aDocument.getMIMEType(), aDocument.getEncoding());
			}
			if (data is java.io.InputStream)
			{
				return new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.StreamingDocument((java.io.InputStream)data, aDocument.getURI(), aDocument.getMIMEType(), aDocument.getEncoding());
			}
			throw new XMLSignatureException("transform.unexpectedResult", data);
		}

		public override string getLocalName()
		{
			return Constants.TAG_TRANSFORMS;
		}
	}
}
