namespace tr.gov.galrebex.renvevik.raldevia.api.common.crypto
{
	using DigestAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg;
	using SignatureAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg;

	/// <summary>
	/// Algorithm names as strings, for code that passes them around without the crypto enums
	/// (signers' getSignatureAlgorithmStr, smart-card signature schemes). Digest names are the
	/// Java platform names; signature names are those SignatureAlg.fromName reads. pbk..pbs are
	/// the obfuscated callers' names: RSA with no digest, raw RSA, RSA with MD5, SHA-1, SHA-224,
	/// SHA-256, SHA-384, SHA-512, and RSA-PSS.
	/// </summary>
	public class Algorithms : java.lang.Object
	{
		public const string DIGEST_MD5 = "MD5";
		public const string DIGEST_SHA1 = "SHA-1";
		public const string DIGEST_SHA224 = "SHA-224";
		public const string DIGEST_SHA256 = "SHA-256";
		public const string DIGEST_SHA384 = "SHA-384";
		public const string DIGEST_SHA512 = "SHA-512";
		public const string DIGEST_RIPEMD160 = "RIPEMD160";

		public const string ASYMMETRIC_RSA = "RSA";
		public const string ASYMMETRIC_DSA = "DSA";
		public const string ASYMMETRIC_ECDSA = "ECDSA";

		public const string SIGNATURE_RSA = "RSA-with-NONE";
		public const string SIGNATURE_RSA_RAW = "RSA-RAW";
		public const string SIGNATURE_RSA_MD5 = "RSA-with-MD5";
		public const string SIGNATURE_RSA_SHA1 = "RSA-with-SHA1";
		public const string SIGNATURE_RSA_SHA224 = "RSA-with-SHA224";
		public const string SIGNATURE_RSA_SHA256 = "RSA-with-SHA256";
		public const string SIGNATURE_RSA_SHA384 = "RSA-with-SHA384";
		public const string SIGNATURE_RSA_SHA512 = "RSA-with-SHA512";
		public const string SIGNATURE_RSA_PSS = "RSAPSS";
		public const string SIGNATURE_DSA_SHA1 = "DSA-with-SHA1";
		public const string SIGNATURE_ECDSA_SHA1 = "ECDSA-with-SHA1";
		public const string SIGNATURE_ECDSA_SHA224 = "ECDSA-with-SHA224";
		public const string SIGNATURE_ECDSA_SHA256 = "ECDSA-with-SHA256";
		public const string SIGNATURE_ECDSA_SHA384 = "ECDSA-with-SHA384";
		public const string SIGNATURE_ECDSA_SHA512 = "ECDSA-with-SHA512";

		public const string pbk = SIGNATURE_RSA;
		public const string pbl = SIGNATURE_RSA_RAW;
		public const string pbm = SIGNATURE_RSA_MD5;
		public const string pbn = SIGNATURE_RSA_SHA1;
		public const string pbo = SIGNATURE_RSA_SHA224;
		public const string pbp = SIGNATURE_RSA_SHA256;
		public const string pbq = SIGNATURE_RSA_SHA384;
		public const string pbr = SIGNATURE_RSA_SHA512;
		public const string pbs = SIGNATURE_RSA_PSS;

		/// <summary>
		/// The digest name of a signature algorithm name ("RSA-with-SHA256" gives "SHA-256").
		/// Unknown names, and the forms that carry no digest of their own (RSA without digest, raw
		/// RSA, PSS), throw.
		/// </summary>
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public static string getDigestAlgOfSignatureAlg(string aSignatureAlg)
		{
			SignatureAlg signatureAlg = SignatureAlg.fromName(aSignatureAlg);
			if (signatureAlg.getDigestAlg() == null)
				throw new RALDEVIAException("No digest algorithm in signature algorithm " + aSignatureAlg);
			return signatureAlg.getDigestAlg().getName();
		}

		/// <summary>The asymmetric algorithm name of a signature algorithm name ("RSA", "ECDSA", "DSA").</summary>
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public static string getAsymAlgOfSignatureAlg(string aSignatureAlg)
		{
			return SignatureAlg.fromName(aSignatureAlg).getAsymmetricAlg().getName();
		}

		/// <summary>Digest size in bytes of a digest name ("SHA-256" gives 32).</summary>
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public static int getLengthofDigestAlg(string aDigestAlg)
		{
			return DigestAlg.fromName(aDigestAlg).getDigestLength();
		}
	}
}
