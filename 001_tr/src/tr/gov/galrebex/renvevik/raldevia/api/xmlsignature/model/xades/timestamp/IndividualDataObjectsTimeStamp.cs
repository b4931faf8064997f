using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp
{
	/// <summary>xades:IndividualDataObjectsTimeStamp: a content timestamp over the data objects its xades:Include elements name (by reference Id).</summary>
	public class IndividualDataObjectsTimeStamp : XAdESTimeStamp
	{
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/timestamp/Include;>;")]
		private readonly java.util.List mIncludes = new java.util.ArrayList();

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public IndividualDataObjectsTimeStamp(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			foreach (org.w3c.dom.Element e in this.selectChildren(this.getNamespace(), "Include"))
			{
				this.mIncludes.add(new Include(e, aContext));
			}
		}

		public virtual int getIncludeCount() { return this.mIncludes.size(); }

		public virtual Include getInclude(int aIndex) { return (Include)this.mIncludes.get(aIndex); }

		public override tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType getType()
		{
			return tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.CONTENT_TIMESTAMP;
		}

		/// <summary>The transformed data of each included reference, in Include order, concatenated.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override byte[] getContentForTimeStamp(XMLSignature aSignature)
		{
			java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream();
			SignedInfo signedInfo = aSignature.getSignedInfo();
			for (int i = 0; i < this.mIncludes.size(); i++)
			{
				string uri = ((Include)this.mIncludes.get(i)).getURI();
				string id = uri != null && uri.StartsWith("#") ? uri.Substring(1) : uri;
				for (int j = 0; j < signedInfo.getReferenceCount(); j++)
				{
					Reference reference = signedInfo.getReference(j);
					if (id != null && id.Equals(reference.getId()))
					{
						byte[] bytes = reference.getTransformedDocument().getBytes();
						output.write(bytes, 0, bytes.Length);
					}
				}
			}
			return output.toByteArray();
		}

		public override string getLocalName() { return "IndividualDataObjectsTimeStamp"; }
	}
}
