/*
 * ASiC document model that writes itself to an OutputStream and loads from an InputStream, both
 * declaring SignatureException; its name has its own getter and setter.
 */
using java.io;
using tr.gov.galrebex.renvevik.raldevia.api.signature;


namespace tr.gov.galrebex.renvevik.raldevia.api.asic.model
{
	public interface ASiCDocument
	{
		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException" })]
		void write(OutputStream os);

		string getASiCDocumentName();

		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException" })]
		void read(InputStream it);

		void setASiCDocumentName(string name);
	}
}
