/*
 * Holds a CRL's revoked-certificate entries in memory and answers lookups by serial number. A
 * constructor stores the signer certificate and decodes its public key, and feedCrlCache then
 * reads one DER-encoded CRL from a file stream. It reads the signature first, rewinds the stream,
 * decodes the whole CRL and verifies it, and only then replaces the cached header fields and
 * entries. The log messages are built once in the static constructor by character-wise XOR.
 */
using com.garlabex.asn1j.runtime;
using java.io;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.asn.util;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.crl.crlincache
{
	/**
	 * Keeps the revoked certificates of a CRL in memory and answers
	 * revocation queries for certificates issued by the CRL signer.
	 */
	public class CrlInCache
	{
		private static readonly Logger logger;
		private static readonly string[] messages;

		private RevokedCertificateMap map;
		private Certificate signerCertificate;
		private java.security.PublicKey publicKey;
		private Version version;
		private Name issuer;
		private Time thisUpdate;
		private Time nextUpdate;
		private EExtension crlNumber;

		/// <summary>
		/// Wraps the certificate's SubjectPublicKeyInfo so KeyUtil can turn it into a platform
		/// public key.
		/// </summary>
		private java.security.PublicKey DecodePublicKey(Certificate certificate)
		{
			return KeyUtil.decodePublicKey(new ESubjectPublicKeyInfo(certificate.tbsCertificate.subjectPublicKeyInfo));
		}

		public CrlInCache(Certificate crlSignerCA)
		{
			map = new RevokedCertificateMap();
			signerCertificate = crlSignerCA;
			publicKey = DecodePublicKey(crlSignerCA);
		}

		public virtual void feedCrlCache(FileInputStream fis)
		{
			// The signature is read before the CRL body, and the stream is rewound afterwards, so
			// DecodeCrl still starts at the beginning of the CRL.
			ISignedCrl signedCrl = ReadSignature(fis, publicKey);
			CertificateList crl = DecodeCrl(fis, signedCrl);
			// Verification throws before any field or map entry is touched, so a rejected CRL
			// leaves the earlier cache contents in place.
			VerifySignature(signedCrl);
			issuer = crl.getTbsCertList().issuer;
			EExtensions extensions = new EExtensions(crl.getTbsCertList().crlExtensions);
			crlNumber = extensions.getCRLNumber();
			thisUpdate = crl.getTbsCertList().thisUpdate;
			nextUpdate = crl.getTbsCertList().nextUpdate;
			version = crl.getTbsCertList().version;
			// Each feed replaces the previous entries instead of adding to them.
			map.clear();
			map.PutAllEntries(crl.getRevokedList());
		}

		private ISignedCrl ReadSignature(FileInputStream fis, java.security.PublicKey key)
		{
			// Without a signer certificate (the protected constructor), no signature is read and
			// an unsigned placeholder is returned.
			if (signerCertificate == null)
			{
				return CreateUnsignedCrl();
			}
			// Saves the channel offset so the stream can be moved back to the start of the CRL
			// after it has been read ahead to the signature.
			long position = fis.getChannel().position();
			Asn1DerInputStream input = new Asn1DerInputStream(fis);
			ISignedCrl signedCrl = ReadSignature(input, key);
			fis.getChannel().position(position);
			return signedCrl;
		}

		private CertificateList DecodeCrl(FileInputStream fis, ISignedCrl signedCrl)
		{
			CertificateList crl = new CertificateList(signedCrl);
			try
			{
				crl.decode(new Asn1DerInputStream(fis));
			}
			catch (Asn1Exception ex)
			{
				logger.error(messages[4], ex);
				throw;
			}
			catch (IOException ex)
			{
				logger.error(messages[5], ex);
				throw;
			}
			return crl;
		}

		private void VerifySignature(ISignedCrl signedCrl)
		{
			if (!signedCrl.Verify())
			{
				logger.error(messages[6]);
				throw new java.lang.Exception(messages[6]);
			}
			logger.info(messages[7]);
		}

		private ISignedCrl CreateUnsignedCrl()
		{
			UnsignedCrl unsignedCrl = new UnsignedCrl(this);
			return unsignedCrl;
		}

		private ISignedCrl ReadSignature(Asn1DerInputStream input, java.security.PublicKey key)
		{
			// Consumes the outer CertificateList header; the second call returns the length of the
			// TBSCertList content.
			input.decodeTagAndLength(Asn1Tag.SEQUENCE);
			int remaining = input.decodeTagAndLength(Asn1Tag.SEQUENCE);
			// skip may advance fewer bytes than asked, so it repeats until the whole TBSCertList
			// body has been passed.
			while (remaining > 0)
			{
				int skipped = (int)input.skip((long)remaining);
				logger.debug(messages[2] + remaining + messages[3] + skipped);
				remaining -= skipped;
			}
			// After the TBS part, the stream is at the signatureAlgorithm and then at the
			// signature bit string, which are decoded in that order.
			AlgorithmIdentifier algorithm = new AlgorithmIdentifier();
			algorithm.decode(input);
			Asn1BitString signature = new Asn1BitString();
			signature.decode(input);
			return new SignatureVerifier(algorithm, key, signature.value);
		}

		/// <summary>
		/// Leaves the signer certificate null, so later feeds follow the unsigned path.
		/// </summary>
		protected internal CrlInCache()
		{
			map = new RevokedCertificateMap();
			signerCertificate = null;
		}

		public CrlInCache(FileInputStream fis, Certificate crlSignerCA)
			: this(crlSignerCA)
		{
			feedCrlCache(fis);
		}

		public virtual RevokedCertificateInfo checkCertificate(Certificate certificate)
		{
			// Rejects certificates whose issuer name differs from the signer's subject before
			// looking up the serial.
			if (!UtilEsitlikler.esitMi(signerCertificate.tbsCertificate.subject, certificate.tbsCertificate.issuer))
			{
				logger.error(messages[1]);
				throw new java.lang.Exception(messages[0]);
			}
			// Looks up by the serial's BigInteger two's-complement bytes, so callers of the
			// byte-array overload must pass the same encoding.
			return (RevokedCertificateInfo)map.get(certificate.tbsCertificate.serialNumber.value.toByteArray());
		}

		public virtual RevokedCertificateInfo checkCertificate(byte[] serial)
		{
			// Skips the issuer check and returns whatever the map holds for these bytes.
			return (RevokedCertificateInfo)map.get(serial);
		}

		public virtual int getCacheSize()
		{
			return map.size();
		}

		public virtual Version getVersion()
		{
			return version;
		}

		public virtual Name getIssuer()
		{
			return issuer;
		}

		public virtual Time getThisUpdate()
		{
			return thisUpdate;
		}

		public virtual Time getNextUpdate()
		{
			return nextUpdate;
		}

		public virtual EExtension getCrlNumberExtension()
		{
			return crlNumber;
		}

		private static int RevealMask(int index)
		{
			// The mask cycles every five characters; for example, index 7 gives 7 % 5 = 2 and so
			// mask 16.
			switch (index % 5)
			{
				case 0: return 85;
				case 1: return 38;
				case 2: return 16;
				case 3: return 47;
				default: return 117;
			}
		}

		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				// XOR with the same mask is its own inverse, so each character is restored with a
				// single pass.
				chars[i] = (char)(chars[i] ^ RevealMask(i));
			}
			return new string(chars);
		}

		static CrlInCache()
		{
			messages = new string[]
			{
				"",
				Reveal("uExJ\u0016>eu]\u0001<@yL\u0014!C<\u000F\u0016'J0\\\u001C2Hu]U4Ht\u000F\u00160TdF\u00164Ru\u000F\u001C&UeJ\u0007uGbJU;Id\u000F\u00064Ku\u000FTt\u0007>"),
				Reveal("!TiF\u001B2\u0006d@U'CqKO"),
				Reveal("ugs[\u00004J0}\u00104B0\u0015"),
				Reveal("\u0016Cb[\u001C3OsN\u00010tuY\u001A6GdF\u001A;rbJ\u0010uI|Z\u012A!SbZ\u0007>C~\u000F4&H!j\r6C`[\u001C:H0g\u0014!Gc\u011EOu"),
				Reveal("\u0016Cb[\u001C3OsN\u00010tuY\u001A6GdF\u001A;rbJ\u0010uI|Z\u012A!SbZ\u0007>C~\u000F<;Ve[&!TuN\u0018unq[\u0014&\u0117*\u000F"),
				"",
				Reveal("upqC\u001C1\u0006S}9uuyH\u001Bu\u0008>\u0001U")
			};
			logger = LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<CrlInCache>.Value);
		}
	}
}
