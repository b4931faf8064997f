/*
 * Wraps signing and verification in single-call helpers: each call gets a Signer or Verifier for
 * the algorithm from Crypto, initializes it with the key and optional parameters, and gives it the
 * data. Overloads without parameters pass null, and overloads that take a certificate first decode
 * its subject public key info into a PublicKey, so every verification runs through the
 * five-argument verify.
 */
using System;
using java.security;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.util
{
	public class SignUtil : java.lang.Object
	{
		public new static bool verify(SignatureAlg aSignatureAlg, byte[] aToBeSigned, byte[] aSigned, PublicKey aSignPublicKey)
		{
			return SignUtil.verify(aSignatureAlg, null, aToBeSigned, aSigned, aSignPublicKey);
		}

		public new static bool verify(SignatureAlg aSignatureAlg, AlgorithmParams aParams, byte[] aToBeSigned, byte[] aSigned, PublicKey aSignPublicKey)
		{
			// The key and parameters are set before any data is given, and the signature is
			// checked only after the whole message has been passed in one update call.
			Verifier verifier = Crypto.getVerifier(aSignatureAlg);
			verifier.init(aSignPublicKey, aParams);
			verifier.update(aToBeSigned);
			return verifier.verifySignature(aSigned);
		}

		public new static byte[] sign(SignatureAlg aSignatureAlg, AlgorithmParams aParams, byte[] aToBeSigned, PrivateKey aSignPrivateKey)
		{
			Signer signer = Crypto.getSigner(aSignatureAlg);
			signer.init(aSignPrivateKey, aParams);
			// sign takes the whole message at once and returns the signature bytes, with no
			// separate update step.
			return signer.sign(aToBeSigned);
		}

		public SignUtil()
		{
		}

		public new static byte[] sign(SignatureAlg aSignatureAlg, byte[] aToBeSigned, PrivateKey aSignPrivateKey)
		{
			return SignUtil.sign(aSignatureAlg, null, aToBeSigned, aSignPrivateKey);
		}

		public new static bool verify(SignatureAlg aSignatureAlg, byte[] aImzalanan, byte[] aImzali, ECertificate aCertificate)
		{
			// aImzalanan and aImzali take the places of aToBeSigned and aSigned, and only the
			// certificate's subject public key info is used from the certificate.
			return SignUtil.verify(aSignatureAlg, null, aImzalanan, aImzali, KeyUtil.decodePublicKey(aCertificate.getSubjectPublicKeyInfo()));
		}

		public new static bool verify(SignatureAlg aSignatureAlg, AlgorithmParams aParams, byte[] aImzalanan, byte[] aImzali, ECertificate aCertificate)
		{
			return SignUtil.verify(aSignatureAlg, aParams, aImzalanan, aImzali, KeyUtil.decodePublicKey(aCertificate.getSubjectPublicKeyInfo()));
		}
	}
}
