using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp
{
	/// <summary>xades:AllDataObjectsTimeStamp: a content timestamp over every signed data object (all references but the one to the signed properties).</summary>
	public class AllDataObjectsTimeStamp : XAdESTimeStamp
	{
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public AllDataObjectsTimeStamp(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
		}

		public override tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType getType()
		{
			return tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.CONTENT_TIMESTAMP;
		}

		/// <summary>The transformed data of each data object reference, in SignedInfo order, concatenated.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override byte[] getContentForTimeStamp(XMLSignature aSignature)
		{
			java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream();
			SignedInfo signedInfo = aSignature.getSignedInfo();
			for (int i = 0; i < signedInfo.getReferenceCount(); i++)
			{
				Reference reference = signedInfo.getReference(i);
				if (Constants.REFERENCE_TYPE_SIGNED_PROPS.Equals(reference.getType()))
				{
					continue;
				}
				byte[] bytes = reference.getTransformedDocument().getBytes();
				output.write(bytes, 0, bytes.Length);
			}
			return output.toByteArray();
		}

		public override string getLocalName() { return "AllDataObjectsTimeStamp"; }
	}
}
