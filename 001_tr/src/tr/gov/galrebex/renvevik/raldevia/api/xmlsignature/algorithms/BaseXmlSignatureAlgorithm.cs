using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.algorithms
{
	/// <summary>
	/// A signature algorithm of XML-DSig over the crypto layer: signing hands the collected bytes (the canonical
	/// SignedInfo) to a BaseSigner, verifying uses a crypto Verifier with the signer's public key. Subclasses turn
	/// DSA/ECDSA values between the DER form of the crypto layer and the raw r||s form of XML-DSig.
	/// </summary>
	public abstract class BaseXmlSignatureAlgorithm : java.lang.Object
	{
		protected internal SignatureAlg mSignatureAlg;
		protected internal BaseSigner mSigner;
		protected internal Verifier mVerifier;

		/// <summary>Class initialisation hook the subclasses call first; there is nothing to set up.</summary>
		public static void InitializeStatics()
		{
		}

		protected BaseXmlSignatureAlgorithm(SignatureAlg aSignatureAlg)
		{
			this.mSignatureAlg = aSignatureAlg;
		}

		public virtual SignatureAlg getSignatureAlg() { return this.mSignatureAlg; }

		/// <summary>The algorithm object of a signature method.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public static BaseXmlSignatureAlgorithm getInstance(SignatureMethod aMethod)
		{
			if ((object)aMethod == (object)SignatureMethod.RSA_MD5) return new RSAXmlSignature.RSAwithMD5();
			if ((object)aMethod == (object)SignatureMethod.RSA_SHA1) return new RSAXmlSignature.RSAwithSHA1();
			if ((object)aMethod == (object)SignatureMethod.RSA_SHA256) return new RSAXmlSignature.RSAwithSHA256();
			if ((object)aMethod == (object)SignatureMethod.RSA_SHA384) return new RSAXmlSignature.RSAwithSHA384();
			if ((object)aMethod == (object)SignatureMethod.RSA_SHA512) return new RSAXmlSignature.RSAwithSHA512();
			if ((object)aMethod == (object)SignatureMethod.DSA_SHA1) return new DSAXmlSignature.DSAWithSHA1();
			if ((object)aMethod == (object)SignatureMethod.ECDSA_SHA1) return new ECDSAXmlSignature.ECDSAwithSHA1();
			if ((object)aMethod == (object)SignatureMethod.ECDSA_SHA256) return new ECDSAXmlSignature.ECDSAwithSHA256();
			if ((object)aMethod == (object)SignatureMethod.ECDSA_SHA384) return new ECDSAXmlSignature.ECDSAwithSHA384();
			if ((object)aMethod == (object)SignatureMethod.ECDSA_SHA512) return new ECDSAXmlSignature.ECDSAwithSHA512();
			throw new XMLSignatureException("unknown.signature.method", aMethod);
		}

		/// <summary>Starts signing with a signer; the data given to update is collected and signed at once.</summary>
		public virtual void initSign(BaseSigner aSigner)
		{
			this.mSigner = new CollectingSigner(aSigner);
			this.mVerifier = null;
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void initVerify(java.security.PublicKey aPublicKey)
		{
			try
			{
				this.mVerifier = Crypto.getVerifier(this.mSignatureAlg);
				this.mVerifier.init(aPublicKey);
				this.mSigner = null;
			}
			catch (CryptoException ex)
			{
				throw new XMLSignatureException(ex, "core.verify.init", this.mSignatureAlg);
			}
		}

		public virtual void update(byte[] aData)
		{
			if (this.mVerifier != null)
			{
				this.mVerifier.update(aData);
			}
			else if (this.mSigner != null)
			{
				((CollectingSigner)this.mSigner).update(aData);
			}
		}

		/// <summary>The signature value of the collected data, in the form the crypto layer gives it.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual byte[] sign()
		{
			try
			{
				return this.mSigner.sign(null);
			}
			catch (java.lang.Exception ex)
			{
				throw new XMLSignatureException(ex, "core.sign.failed", this.mSignatureAlg);
			}
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual bool verify(byte[] aSignatureValue)
		{
			return this.mVerifier.verifySignature(aSignatureValue);
		}

		/// <summary>Collects the data to sign; sign(null) signs what was collected.</summary>
		private sealed class CollectingSigner : java.lang.Object, BaseSigner
		{
			private readonly BaseSigner mTarget;
			private readonly java.io.ByteArrayOutputStream mData = new java.io.ByteArrayOutputStream();

			internal CollectingSigner(BaseSigner aTarget) { this.mTarget = aTarget; }

			internal void update(byte[] aData) { this.mData.write(aData, 0, aData.Length); }

			public byte[] sign(byte[] aData)
			{
				if (aData != null) this.update(aData);
				return this.mTarget.sign(this.mData.toByteArray());
			}

			public string getSignatureAlgorithmStr() { return this.mTarget.getSignatureAlgorithmStr(); }

			public java.security.spec.AlgorithmParameterSpec getAlgorithmParameterSpec() { return this.mTarget.getAlgorithmParameterSpec(); }
		}
	}
}
