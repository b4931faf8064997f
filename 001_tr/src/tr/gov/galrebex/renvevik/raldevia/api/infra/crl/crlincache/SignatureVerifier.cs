/*
 * Checks a CRL signature piece by piece. The constructor turns the AlgorithmIdentifier into a
 * signature algorithm and parameters, gets a Verifier for it and initializes that Verifier with
 * the public key. Callers then feed the signed content through Load, either as ASN.1 objects that
 * are DER-encoded here or as bytes that are already encoded, and finish with Verify against the
 * stored signature value. Every Load must come before Verify, in content order. Errors that map to
 * java.lang.Exception are logged rather than rethrown, and Verify then returns false.
 */
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.security;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.util.bag;
using tr.gov.galrebex.renvevik.raldevia.api.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.crl.crlincache
{
	internal class SignatureVerifier : java.lang.Object, ISignedCrl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.lang.Exception"
		})]
		internal SignatureVerifier(AlgorithmIdentifier x, PublicKey publicKey, byte[] sigValue)
		{
			// Kept only for Verify, which compares the fed data against it.
			this.signatureValue = sigValue;
			// The pair's first element is used as the SignatureAlg and its second as the
			// AlgorithmParams.
			Pair pair = SignatureAlg.fromAlgorithmIdentifier(new EAlgorithmIdentifier(x));
			this.verifier = Crypto.getVerifier((SignatureAlg)pair.first());
			// A failure here escapes the constructor, so no half-initialized instance is returned.
			this.verifier.init(publicKey, (AlgorithmParams)pair.second());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		private byte[] Encode(Asn1Type toBeEncoded)
		{
			Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
			toBeEncoded.encode(asn1DerEncodeBuffer);
			return asn1DerEncodeBuffer.getMsgCopy();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Load(Asn1Type toBeEncoded)
		{
			// A null object is skipped, which leaves the verifier's running state unchanged.
			if (toBeEncoded == null)
			{
				return;
			}
			try
			{
				byte[] array = this.Encode(toBeEncoded);
				this.verifier.update(array);
			}
			catch (System.Exception ex)
			{
				// Non-Java exceptions map to null and are rethrown. Java ones are only logged, so
				// the failed piece is left out and a later Verify runs over incomplete data.
				java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				SignatureVerifier.logger.error(java.lang.Throwable.instancehelper_getMessage(mapped));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Load(byte[] cached)
		{
			if (cached != null)
			{
				try
				{
					// Bytes are appended to the verifier in call order, so cached and encoded
					// pieces must interleave exactly as in the signed content.
					this.verifier.update(cached);
				}
				catch (System.Exception ex)
				{
					java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
					if (mapped == null)
					{
						throw;
					}
					SignatureVerifier.logger.error(java.lang.Throwable.instancehelper_getMessage(mapped));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool Verify()
		{
			try
			{
				return this.verifier.verifySignature(this.signatureValue);
			}
			catch (System.Exception ex)
			{
				java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				SignatureVerifier.logger.error(java.lang.Throwable.instancehelper_getMessage(mapped));
			}
			// Reached only after a Java exception during verification has been logged.
			return false;
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger logger = LoggerFactory.getLogger(ClassLiteral<SignatureVerifier>.Value);

		private Verifier verifier;

		private byte[] signatureValue;
	}
}
