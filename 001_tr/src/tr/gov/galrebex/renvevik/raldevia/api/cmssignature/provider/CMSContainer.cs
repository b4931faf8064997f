using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider
{
	/// <summary>
	/// The CAdES signature container of the format-independent API (SignatureFactory makes it by
	/// name with a Context): one CMS signed-data whose signers are its signatures.
	/// </summary>
	public class CMSContainer : tr.gov.galrebex.renvevik.raldevia.api.signature.impl.AbstractSignatureContainer
	{
		private Context mContext;

		private BaseSignedData mSignedData = new BaseSignedData();

		public CMSContainer(Context aContext)
		{
			mContext = aContext;
		}

		public override Signature createSignature(ECertificate aCertificate)
		{
			return new CMSSignatureImpl(this, aCertificate, null);
		}

		/// <summary>Adds a signature that was signed (the signer now in the signed-data) to the root signatures.</summary>
		internal virtual void _signed(CMSSignatureImpl aSignature)
		{
			if (!rootSignatures.contains(aSignature))
			{
				rootSignatures.add(aSignature);
			}
		}

		internal virtual BaseSignedData _getSignedData()
		{
			return mSignedData;
		}

		public override void write(java.io.OutputStream aStream)
		{
			try
			{
				aStream.write(mSignedData.getEncoded());
			}
			catch (java.io.IOException ex)
			{
				throw new SignatureException(ex);
			}
		}

		public override Context getContext()
		{
			return mContext;
		}

		public override void setContext(Context aContext)
		{
			mContext = aContext;
		}

		public override void addExternalSignature(Signature aSignature)
		{
			throw new tr.gov.galrebex.renvevik.raldevia.api.signature.NotSupportedException(getSignatureFormat().name());
		}

		public override void detachSignature(Signature aSignature)
		{
			throw new tr.gov.galrebex.renvevik.raldevia.api.signature.NotSupportedException(getSignatureFormat().name());
		}

		public override SignatureFormat getSignatureFormat()
		{
			return SignatureFormat.CadesValue;
		}

		/// <summary>True when the stream holds a ContentInfo with a signed-data.</summary>
		public override bool isSignatureContainer(java.io.InputStream aStream)
		{
			try
			{
				new BaseSignedData(tr.gov.galrebex.renvevik.raldevia.asn.util.AsnIO.streamOku(aStream));
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>Reads a signed-data; each of its signers becomes a root signature.</summary>
		public override void read(java.io.InputStream aStream)
		{
			try
			{
				mSignedData = new BaseSignedData(tr.gov.galrebex.renvevik.raldevia.asn.util.AsnIO.streamOku(aStream));
			}
			catch (SignatureException)
			{
				throw;
			}
			catch (System.Exception ex)
			{
				throw new SignatureException(ex);
			}
			rootSignatures.clear();
			java.util.Iterator it = mSignedData.getSignerList().iterator();
			while (it.hasNext())
			{
				rootSignatures.add(new CMSSignatureImpl(this, (Signer)it.next()));
			}
		}

		public override object getUnderlyingObject()
		{
			return mSignedData;
		}
	}
}
