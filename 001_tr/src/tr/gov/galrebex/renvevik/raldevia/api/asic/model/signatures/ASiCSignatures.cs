using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.impl;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.model.signatures
{
	/// <summary>
	/// The XAdES signatures document of a package (META-INF/signatures*.xml): an XML signature container whose
	/// references resolve to the package's data entries. The XAdES container does the work.
	/// </summary>
	public class ASiCSignatures : AbstractSignatureContainer
	{
		private readonly PackageContents mContents;
		private SignatureContainer mContainer;

		public ASiCSignatures(Context aContext, PackageContents aContents)
		{
			this.mContents = aContents;
			this.mContainer = SignatureFactory.createContainer(SignatureFormat.XadesValue, aContext);
			tr.gov.galrebex.renvevik.raldevia.api.asic.util.ASiCUtil.fixResolversConfig(this.mContainer, aContents);
		}

		public virtual PackageContents getContents() { return this.mContents; }

		public override Signature createSignature(ECertificate aCertificate) { return this.mContainer.createSignature(aCertificate); }

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public override void write(java.io.OutputStream aStream) { this.mContainer.write(aStream); }

		public override ContainerValidationResult verifyAll() { return this.mContainer.verifyAll(); }

		public override java.util.List getSignatures() { return this.mContainer.getSignatures(); }

		public override Context getContext() { return this.mContainer.getContext(); }

		public override void setContext(Context aContext) { this.mContainer.setContext(aContext); }

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public override void addExternalSignature(Signature aSignature) { this.mContainer.addExternalSignature(aSignature); }

		public override SignatureFormat getSignatureFormat() { return SignatureFormat.XadesValue; }

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public override bool isSignatureContainer(java.io.InputStream aStream) { return this.mContainer.isSignatureContainer(aStream); }

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public override void read(java.io.InputStream aStream) { this.mContainer.read(aStream); }

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public override void detachSignature(Signature aSignature)
		{
			if (this.mContainer is SignatureContainerEx)
			{
				((SignatureContainerEx)this.mContainer).detachSignature(aSignature);
			}
			else
			{
				throw new NotSupportedException();
			}
		}

		public override object getUnderlyingObject() { return this.mContainer.getUnderlyingObject(); }
	}
}
