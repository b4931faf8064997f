using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.impl
{
	/// <summary>Base of the format containers: keeps the top-level signatures and the package the container sits in, and
	/// validates by verifying each top-level signature.</summary>
	public abstract class AbstractSignatureContainer : java.lang.Object, SignatureContainerEx
	{
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/signature/Signature;>;")]
		protected internal java.util.List rootSignatures = new java.util.ArrayList();

		protected internal SignaturePackage signaturePackage;

		public abstract Signature createSignature(ECertificate aCertificate);

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public abstract void write(java.io.OutputStream aStream);

		public virtual ContainerValidationResult verifyAll()
		{
			ContainerValidationResultImpl result = new ContainerValidationResultImpl();
			java.util.Iterator it = this.getSignatures().iterator();
			while (it.hasNext())
			{
				Signature s = (Signature)it.next();
				result.addResult(s, s.verify());
			}
			return result;
		}

		public virtual java.util.List getSignatures()
		{
			return this.rootSignatures;
		}

		public abstract Context getContext();

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public abstract void addExternalSignature(Signature aSignature);

		public abstract SignatureFormat getSignatureFormat();

		public virtual SignaturePackage getPackage()
		{
			return this.signaturePackage;
		}

		public virtual void setSignaturePackage(SignaturePackage aPackage)
		{
			this.signaturePackage = aPackage;
		}

		public abstract void setContext(Context aContext);

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public abstract bool isSignatureContainer(java.io.InputStream aStream);

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public abstract void read(java.io.InputStream aStream);

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public abstract void detachSignature(Signature aSignature);

		public abstract object getUnderlyingObject();
	}
}
