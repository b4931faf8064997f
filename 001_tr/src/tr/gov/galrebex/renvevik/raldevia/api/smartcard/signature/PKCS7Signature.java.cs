/*
 * Builds a PKCS#7 SignedData structure for a single signer certificate and writes its encoding to
 * an output stream. Both public entry points call Sign. signExternalContent hashes a stream and
 * leaves the content out of the result, while signInternalContent hashes a byte array and also
 * embeds it. Sign first runs the license check against the certificate, then hashes the content
 * and builds the content-type, message-digest and signing-certificate authenticated attributes. It
 * has the BaseSigner sign their DER encoding and assembles the SignedData. The static constructor
 * must fill the message table z and the three object identifiers before Sign or the public
 * properties read them.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature
{
	/// <summary>
	/// Stateless helper: every member is static and all working data lives in locals of Sign, so
	/// concurrent calls share only the read-only tables set up by the static constructor.
	/// </summary>
	public class PKCS7Signature : global::java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKCS7Signature()
		{}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException", "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static void  signExternalContent(global::java.io.InputStream aToBeSigned, global::java.security.cert.X509Certificate aCert, global::java.io.OutputStream aSignature, global::tr.gov.galrebex.renvevik.raldevia.api.common.crypto.BaseSigner aSigner)
		{
			// Passing null as the content makes Sign build a ContentInfo that carries only the
			// data type, so the signature is detached and the verifier must supply the stream's
			// bytes separately.
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.PKCS7Signature.Sign(aToBeSigned, aCert, aSignature, aSigner, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException", "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static void  signInternalContent(byte[] aToBeSigned, global::java.security.cert.X509Certificate aCert, global::java.io.OutputStream aSignature, global::tr.gov.galrebex.renvevik.raldevia.api.common.crypto.BaseSigner aSigner)
		{
			// The same array is both wrapped for hashing and passed as aContent, so the bytes that
			// are digested are exactly the bytes embedded in the output.
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.PKCS7Signature.Sign(new global::java.io.ByteArrayInputStream(aToBeSigned), aCert, aSignature, aSigner, aToBeSigned);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException", "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static void  Sign(global::java.io.InputStream aToBeSigned, global::java.security.cert.X509Certificate aCert, global::java.io.OutputStream aSignature, global::tr.gov.galrebex.renvevik.raldevia.api.common.crypto.BaseSigner aSigner, byte[] aContent)
		{
			// The license check runs before any reading, so a rejected certificate leaves
			// aToBeSigned unconsumed and nothing written to aSignature.
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.PKCS7Signature.CheckLicense(aCert);
			string signatureAlg = aSigner.getSignatureAlgorithmStr();
			// Both algorithm names come from the signer's own algorithm string, so the digest
			// placed in the attributes matches the one the signer's algorithm pairs with.
			string digestAlg = global::tr.gov.galrebex.renvevik.raldevia.api.common.crypto.Algorithms.getDigestAlgOfSignatureAlg(signatureAlg);
			string asymAlg = global::tr.gov.galrebex.renvevik.raldevia.api.common.crypto.Algorithms.getAsymAlgOfSignatureAlg(signatureAlg);
			global::sun.security.x509.AlgorithmId algorithmId;
			global::sun.security.x509.AlgorithmId signatureAlgorithmId;
			try
			{
				algorithmId = global::sun.security.x509.AlgorithmId.get(digestAlg);
				// The signature algorithm name is rebuilt from parts, with hyphens stripped from
				// the digest name first; for example "SHA-256" contributes "SHA256" before the
				// separator and the asymmetric algorithm are appended.
				signatureAlgorithmId = global::sun.security.x509.AlgorithmId.get(new global::java.lang.StringBuilder().append(global::java.lang.String.instancehelper_replaceAll(digestAlg, "-", "")).append(PKCS7Signature.z[6]).append(asymAlg).toString());
			}
			catch (global::java.security.NoSuchAlgorithmException nosuchalgorithmexception)
			{
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException(PKCS7Signature.z[4], nosuchalgorithmexception);
			}
			// Only one digest algorithm is listed because the structure carries exactly one
			// SignerInfo.
			global::sun.security.x509.AlgorithmId[] algorithmIds = new global::sun.security.x509.AlgorithmId[]{algorithmId};
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.PKCS9Attribute contentTypeAttribute = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.PKCS9Attribute(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.PKCS7Signature.ContentTypeOid, global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.PKCS7Signature.DataOid);
			global::java.security.MessageDigest messageDigest;
			try
			{
				messageDigest = global::java.security.MessageDigest.getInstance(digestAlg);
			}
			catch (global::java.security.NoSuchAlgorithmException nosuchalgorithmexception)
			{
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException(PKCS7Signature.z[3], nosuchalgorithmexception);
			}
			global::java.security.DigestInputStream digestInputStream = new global::java.security.DigestInputStream(aToBeSigned, messageDigest);
			// Reads one byte per call until end of stream (-1), which pushes every byte through
			// the digest. The stream is left at its end and is not closed here.
			do{} while (digestInputStream.read() != -1);
			// digest() also resets the MessageDigest, which is why the same instance can hash the
			// certificate encoding next without mixing in the content.
			byte[] hash = messageDigest.digest();
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.PKCS9Attribute messageDigestAttribute = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.PKCS9Attribute(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.PKCS7Signature.MessageDigestOid, hash);
			// The issuer name serves twice: inside the signing-certificate attribute's
			// GeneralNames and as the issuer in SignerInfo, together with the certificate serial
			// number.
			global::sun.security.x509.X500Name x500Name = global::sun.security.x509.X500Name.asX500Name(aCert.getIssuerX500Principal());
			try
			{
				messageDigest.update(((global::java.security.cert.Certificate)aCert).getEncoded());
			}
			catch (global::java.security.cert.CertificateEncodingException certificateEncodingException)
			{
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException(PKCS7Signature.z[5], certificateEncodingException);
			}
			byte[] certHash = messageDigest.digest();
			global::sun.security.x509.GeneralNames generalNames = new global::sun.security.x509.GeneralNames();
			generalNames.add(new global::sun.security.x509.GeneralName(x500Name));
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.PKCS9Attribute psk9Attribute;
			// The case-insensitive match on the SHA-1 name selects the older
			// SigningCertificateInfo form, which records no algorithm. Any other digest goes to
			// SigningCertificateV2.
			if (global::java.lang.String.instancehelper_equalsIgnoreCase(digestAlg, global::tr.gov.galrebex.renvevik.raldevia.api.common.crypto.Algorithms.DIGEST_SHA1))
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.SigningCertificateInfo signingCertificateInfo = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.SigningCertificateInfo(certHash, generalNames, aCert.getSerialNumber());
				psk9Attribute = signingCertificateInfo.toPKCS9Attribute();
			}
			else
			{
				// The V2 form carries algorithmId, so a verifier knows which digest produced
				// certHash.
				global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.SigningCertificateV2 signingCertificateV2 = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.SigningCertificateV2(algorithmId, certHash, generalNames, aCert.getSerialNumber());
				psk9Attribute = signingCertificateV2.toPKCS9Attribute();
			}
			// These three attributes are what actually gets signed. The content is bound to the
			// signature only indirectly, through the hash in messageDigestAttribute.
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.PKCS9Attributes authenticatedAttributes = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.PKCS9Attributes(new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.PKCS9Attribute[]{contentTypeAttribute, messageDigestAttribute, psk9Attribute});
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.ContentInfo contentInfo;
			if (aContent != null)
			{
				contentInfo = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.ContentInfo(aContent);
			}
			else
			{
				// With no embedded bytes, the ContentInfo holds just the data OID and a null
				// content.
				contentInfo = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.ContentInfo(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.PKCS7Signature.DataOid, null);
			}
			// The signer receives the DER encoding of the authenticated attributes, not the raw
			// content, so attribute order and encoding must not change between this call and the
			// SignerInfo built next.
			byte[] encrpytedContent = aSigner.sign(authenticatedAttributes.getDerEncoding());
			// The final null leaves the SignerInfo without unauthenticated attributes.
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.SignerInfo signerInfo = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.SignerInfo(x500Name, aCert.getSerialNumber(), algorithmId, authenticatedAttributes, signatureAlgorithmId, encrpytedContent, null);
			// The signer's certificate is embedded as the only certificate, next to the single
			// SignerInfo.
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.PKCS7 pkcs = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.PKCS7(algorithmIds, contentInfo, new global::java.security.cert.X509Certificate[]{aCert}, new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs.SignerInfo[]{signerInfo});
			pkcs.encodeSignedData(aSignature);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void  CheckLicense(global::java.security.cert.X509Certificate aCert)
		{
			try
			{
				// The subject check applies only when the license reports this condition for
				// Product12. Otherwise any certificate passes.
				if (global::tr.gov.galrebex.renvevik.raldevia.api.common.License.LicenseInfo.getInstance().isTL(global::tr.gov.galrebex.renvevik.raldevia.api.common.License.LicenseInfo.Urunler.Product12))
				{
					// The subject DN is lowercased before the substring test. A subject that lacks
					// z[2] raises an unchecked RuntimeException carrying z[0].
					string subjectName = global::java.lang.String.instancehelper_toLowerCase(aCert.getSubjectDN().getName());
					if (!subjectName.Contains(PKCS7Signature.z[2]))
					{
						throw new global::java.lang.RuntimeException(PKCS7Signature.z[0]);
					}
				}
			}
			catch (global::tr.gov.galrebex.renvevik.raldevia.api.common.License.LicenseException le)
			{
				// A LicenseException becomes a RuntimeException whose message is z[1] followed by
				// the original message. The original exception is not attached as the cause.
				throw new global::java.lang.RuntimeException(new global::java.lang.StringBuilder().append(PKCS7Signature.z[1]).append(le.getMessage()).toString());
			}
		}

		/// <summary>
		/// XORs each character with a mask chosen by its position modulo 5, so the five masks
		/// repeat every five characters. For example, index 7 gives 7 % 5 = 2 and uses the case-2
		/// mask. The result has the same length as the input, and an empty input yields an empty
		/// string.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 29;
						break;
					case 1:
						mask = 99;
						break;
					case 2:
						mask = 18;
						break;
					case 3:
						mask = 96;
						break;
					default:
						mask = 15;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			// Interning makes equal results share one string instance.
			return string.Intern(new string(chars));
		}

		static PKCS7Signature()
		{
			// Entry positions matter: Sign and CheckLicense read these by index (0–2 in the
			// license check, 3–5 in exception messages, 6 in the algorithm name), so reordering
			// the array changes every message.
			z = new string[]
			{
				Unscramble("D\u000Cg@g|\u0015w@{x\u0010f@ct\0w\u000E|xO2\u0019`hCq\u0001a=\u000C|\u000Cv=\u0016a\u0005/~\u0006`\u0014f{\nq\u0001{x\u00102\u0014g|\u00172\u0003`s\u0017s\tanC0\u0014jn\u00170@|i\u0011{\u000Eh=\n|@lr\u000E\u007F\u000Fa=\rs\rj=\u000Ct@lx\u0011f\tit\0s\u0014j"),
				Unscramble("Q\na\u0001anCy\u000Fai\u0011}\u000Cz=\u0001s\u0013no\na\tu3C"),
				Unscramble("i\u0006a\u0014"),
				Unscramble(""),
				Unscramble(""),
				Unscramble("eV\"Y/n\u0006`\u0014f{\ny\u0001/x\rq\u000FkxCw\u0004fq\n`\u000BjsCz\u0001{|C}\u000Czn\u0017g"),
				Unscramble("J\nf\u0008")
			};
			// These arcs are the PKCS#9 contentType (1.2.840.113549.1.9.3) and messageDigest
			// (…1.9.4) attribute identifiers and the PKCS#7 data content type (…1.7.1).
			ContentTypeOid = global::sun.security.util.ObjectIdentifier.newInternal(new int[]{1, 2, 840, 113549, 1, 9, 3});
			MessageDigestOid = global::sun.security.util.ObjectIdentifier.newInternal(new int[]{1, 2, 840, 113549, 1, 9, 4});
			DataOid = global::sun.security.util.ObjectIdentifier.newInternal(new int[]{1, 2, 840, 113549, 1, 7, 1});
		}

		/// <summary>
		/// Read-only public view of ContentTypeOid, hidden from the Java side.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::sun.security.util.ObjectIdentifier CONTENT_TYPE_OID
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get{ return global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.PKCS7Signature.ContentTypeOid; }
		}
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::sun.security.util.ObjectIdentifier MESSAGE_DIGEST_OID
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get{ return global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.PKCS7Signature.MessageDigestOid; }
		}
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::sun.security.util.ObjectIdentifier DATA_OID
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get{ return global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.PKCS7Signature.DataOid; }
		}
		/// <summary>
		/// Assigned once in the static constructor and read by Sign and the public properties.
		/// </summary>
		internal static global::sun.security.util.ObjectIdentifier ContentTypeOid;
		internal static global::sun.security.util.ObjectIdentifier MessageDigestOid;
		internal static global::sun.security.util.ObjectIdentifier DataOid;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] z;
	}
}
