/*
 * Drives a smart card over APDU commands: it finds readers, opens a session on a card, reads the
 * certificates stored on it, logs in with a PIN and makes signatures with the card's private keys.
 * A command object chosen from the card's reported version does all card I/O, and the helper
 * isVersion20 sorts versions into two families that take different command paths. Signing first
 * resolves which on-card key matches a certificate: it tries a cached key ID, then one derived
 * from the certificate's read order, then every private RSA key. Each signature is checked against
 * the certificate's public key before it is returned, and the working key ID is cached per
 * certificate serial.
 */
using java.io;
using java.security;
using java.security.cert;
using java.security.spec;
using java.util;
using javax.smartcardio;
using org.slf4j;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.util;
using Algorithm = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.Algorithm;
using Integer = java.lang.Integer;
using NoClassDefFoundError = java.lang.NoClassDefFoundError;
using PKCS11Exception = sun.security.pkcs11.wrapper.PKCS11Exception;
using RuntimeException = java.lang.RuntimeException;
using Signature = java.security.Signature;
using StringUtil = tr.gov.galrebex.renvevik.raldevia.api.common.util.StringUtil;
using Version = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.Version;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.apdu
{
	public class APDUSmartCard : BaseSmartCard
	{
		/// <summary>
		/// Looks the named reader up through the default TerminalFactory and delegates to the
		/// CardTerminal overload.
		/// </summary>
		public static bool isSupported(string aTerminalName)
		{
			CardTerminal cardTerminal = TerminalFactory.getDefault().terminals().getTerminal(aTerminalName);
			return isSupported(cardTerminal);
		}

		/// <summary>
		/// Uses a PCTerminalHandler to reach readers. initialize creates only the key-ID cache;
		/// serialCertIndex stays null until certificates are first read.
		/// </summary>
		public APDUSmartCard()
		{
			disableSecureMessaging = false;
			terminalHandler = new PCTerminalHandler();
			initialize();
		}

		/// <summary>
		/// Order matters: the command set is chosen from the card, secure messaging is possibly
		/// activated, then the MF and the named DF are selected so later file reads and key
		/// references work under that DF. Encoding errors become RuntimeException, card errors
		/// SmartCardException, and any other Java exception a SmartCardException with a fixed
		/// message.
		/// </summary>
		public virtual void openSession(CardTerminal aTerminal)
		{
			try
			{
				pcsc = terminalHandler.getTransmitter(aTerminal);
				commands = CIFFactory.getAkisCIFInstance(pcsc);
				logger.debug(new java.lang.StringBuilder().append(texts[12]).append(commands.getVersion()).toString());
				// Secure messaging is activated only when not disabled and the version is one of
				// those isVersion20 lists other than V10. setDisableSecureMessaging affects only
				// sessions opened after it is called.
				if (!disableSecureMessaging && commands.getVersion() != Version.V10Instance && !isVersion20(commands.getVersion()))
				{
					commands.activateSecureMsging();
				}
				commands.selectMF();
				commands.selectDFByName(java.lang.String.instancehelper_getBytes(texts[10], texts[5]));
			}
			catch (UnsupportedEncodingException ex)
			{
				throw new RuntimeException(ex);
			}
			catch (CardException ex)
			{
				throw new SmartCardException(ex);
			}
			catch (java.lang.Exception ex)
			{
				throw new SmartCardException(texts[11], ex);
			}
		}

		/// <summary>
		/// Builds a PCSC transmitter directly, without a TerminalHandler, and reports false instead
		/// of throwing when the needed classes are missing or anything else fails.
		/// </summary>
		public static bool isSupported(CardTerminal aTerminal)
		{
			try
			{
				CommandTransmitterPCSC aTransmitter = new CommandTransmitterPCSC(aTerminal, false);
				return isSupported((ICommandTransmitter)aTransmitter);
			}
			catch (NoClassDefFoundError ex)
			{
				logger.error(texts[7], ex);
				return false;
			}
			catch (System.Exception ex)
			{
				logger.error(texts[9], ex);
				return false;
			}
		}

		public static bool isSupported(CardTerminal aTerminal, TerminalHandler aTerminalHandler)
		{
			try
			{
				ICommandTransmitter aTransmitter = aTerminalHandler.getTransmitter(aTerminal);
				return isSupported(aTransmitter);
			}
			catch (CardException ex)
			{
				logger.error(texts[9], ex);
				return false;
			}
			catch (System.Exception ex)
			{
				logger.error(texts[9], ex);
				return false;
			}
		}

		/// <summary>
		/// A card counts as supported when the CIF factory returns a command set for it. Every
		/// failure is logged and turned into false.
		/// </summary>
		protected internal static bool isSupported(ICommandTransmitter transmitter)
		{
			try
			{
				AbstractAkisCommands akisCIFInstance = CIFFactory.getAkisCIFInstance(transmitter);
				return akisCIFInstance != null;
			}
			catch (java.lang.Exception ex)
			{
				logger.error(texts[8], ex);
				return false;
			}
			catch (NoClassDefFoundError ex)
			{
				logger.error(texts[7], ex);
				return false;
			}
			catch (System.Exception ex)
			{
				logger.error(texts[9], ex);
				return false;
			}
		}

		/// <summary>
		/// Virtual and called from both constructors, so an override runs before the subclass
		/// constructor body.
		/// </summary>
		protected internal virtual void initialize()
		{
			serialKeyID = new Hashtable();
		}

		/// <summary>
		/// A CardException is swallowed only when its cause's message contains a fixed text, and
		/// then the empty list is returned. Any other CardException is rethrown.
		/// </summary>
		private List getCardTerminals(CardTerminals.State state)
		{
			List terminals = new ArrayList();
			try
			{
				terminals = terminalHandler.listCardTerminals(state);
			}
			catch (CardException ex)
			{
				if (!java.lang.Throwable.instancehelper_getMessage(java.lang.Throwable.instancehelper_getCause(ex)).Contains(texts[14]))
				{
					throw;
				}
			}
			return terminals;
		}

		/// <summary>
		/// Works by exclusion: any version not in this list, null included, counts as the 2.0
		/// family. A new version constant must be added here to get the older command paths.
		/// </summary>
		public static bool isVersion20(Version aVersion)
		{
			if (aVersion == Version.V10Instance
				|| aVersion == Version.V11InfInstance
				|| aVersion == Version.V121InfInstance
				|| aVersion == Version.V121NxpInstance
				|| aVersion == Version.V121UkisInstance
				|| aVersion == Version.V121UkisHhnecInstance
				|| aVersion == Version.V121UkisSmicInstance
				|| aVersion == Version.V122InfInstance
				|| aVersion == Version.V122NxpInstance
				|| aVersion == Version.V122UkisHhnecInstance
				|| aVersion == Version.V122UkisSmicInstance
				|| aVersion == Version.V12InfInstance
				|| aVersion == Version.V12NxpInstance
				|| aVersion == Version.V12UkisInstance
				|| aVersion == Version.V13InfInstance
				|| aVersion == Version.V14InfInstance
				|| aVersion == Version.V14NxpInstance)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Each call replaces serialCertIndex, so indexes always match the most recent read. On 2.0
		/// cards no directory is read and a fixed set of identifiers is probed instead. Other cards
		/// list their files with dir.
		/// </summary>
		protected internal virtual List readCertificates()
		{
			serialCertIndex = new Hashtable();
			List files = new ArrayList();
			CertificateFactory instance;
			try
			{
				instance = CertificateFactory.getInstance(texts[17]);
				if (isVersion20(commands.getVersion()))
				{
					// The first identifier is 47,16, and the second byte is increased per file,
					// giving ten identifiers whose values run from 12048 to 12057.
					byte[] array = new byte[]
					{
						47,
						16
					};
					for (int i = 0; i < 10; i++)
					{
						FileBase file = new FileBase();
						file.FID = new byte[2];
						file.FID[0] = array[0];
						file.FID[1] = array[1];
						files.add(file);
						array[1]++;
					}
				}
				else
				{
					files = commands.dir();
				}
			}
			catch (CertificateException ex)
			{
				throw new SmartCardException(texts[15], ex);
			}
			catch (AkisException ex)
			{
				throw new SmartCardException(ex);
			}
			catch (CardException ex)
			{
				throw new SmartCardException(ex);
			}
			catch (UnsupportedVersionException ex)
			{
				throw new SmartCardException(ex);
			}

			ArrayList certificates = new ArrayList();
			// The index is 1-based and counts only certificates that parsed, so skipped or
			// unreadable files do not take an index.
			int index = 1;
			Iterator iterator = files.iterator();
			while (iterator.hasNext())
			{
				FileBase file = (FileBase)iterator.next();
				// Both bytes are read as signed. For 47,16 this gives 47*256+16 = 12048, the first
				// value of the inclusive CERT_FID range.
				int fileId = ((sbyte)file.FID[0] << 8) + (sbyte)file.FID[1];
				if (fileId < CERT_FID_START || fileId > CERT_FID_END)
				{
					continue;
				}
				try
				{
					byte[] content = commands.readFileBySelectingUnderActiveDF(file.FID);
					// A null read is turned into error 27266 so the catch below skips the file the
					// same way as when the card itself reports that code.
					if (content == null)
					{
						throw new AkisException(27266L);
					}
					X509Certificate x509Certificate = (X509Certificate)instance.generateCertificate(new ByteArrayInputStream(content));
					serialCertIndex.put(StringUtil.toString(x509Certificate.getSerialNumber().toByteArray()), Integer.valueOf(index));
					index++;
					certificates.add(x509Certificate);
				}
				catch (AkisException ex)
				{
					if (ex.getErrorCode() != 27266L)
					{
						throw new SmartCardException(ex);
					}
				}
				catch (CardException ex)
				{
					throw new SmartCardException(ex);
				}
				catch (CertificateException ex)
				{
					// A file that is not a valid certificate is logged and skipped, and reading
					// carries on.
					logger.error(texts[16], ex);
				}
			}
			return certificates;
		}

		/// <summary>
		/// Reads only when no read has happened yet. Because readCertificates sets serialCertIndex
		/// first, a failed read leaves an empty map, and signing then falls back to searching all
		/// keys.
		/// </summary>
		private void loadCertificates()
		{
			if (serialCertIndex == null)
			{
				try
				{
					readCertificates();
				}
				catch (SmartCardException ex)
				{
					java.lang.Throwable.instancehelper_printStackTrace(ex);
				}
			}
		}

		/// <summary>
		/// Key resolution runs in order: a key ID cached from an earlier verified signature, then
		/// one derived from the certificate's position, then a scan of every private RSA key. The
		/// signature scheme turns aData into the exact bytes handed to the card.
		/// </summary>
		public virtual byte[] sign(byte[] aData, X509Certificate aCertificate, string aSigningAlg, AlgorithmParameterSpec spec)
		{
			SmartCard.checkLicense();
			loadCertificates();
			// The algorithm name must contain a fixed text fragment, or signing is refused before
			// any card command.
			if (!aSigningAlg.Contains(texts[1]))
			{
				throw new SmartCardException(texts[0]);
			}
			X509Certificate certificate = aCertificate;
			CertificateKeyFinder keyFinder = new CertificateKeyFinder(this, certificate);
			long[] mechanisms = commands.getMechanisms();
			byte[] signatureInput;
			try
			{
				ISignatureScheme signatureScheme = SignatureSchemeFactory.getSignatureScheme(true, aSigningAlg, spec, mechanisms, keyFinder);
				signatureInput = signatureScheme.getSignatureInput(aData);
			}
			catch (PKCS11Exception ex)
			{
				throw new SmartCardException(ex);
			}
			string text = StringUtil.toString(aCertificate.getSerialNumber().toByteArray());
			Integer integer = (Integer)serialKeyID.get(text);
			if (integer != null)
			{
				return Sign(signatureInput, (byte)integer.intValue(), aData, text, certificate, aSigningAlg, spec);
			}
			Integer integer2 = (Integer)serialCertIndex.get(text);
			if (integer2 == null)
			{
				return Sign(signatureInput, aData, text, aCertificate, aSigningAlg, spec);
			}
			// Maps the 1-based certificate index to a key ID: index 1 gives key 1, index 2 gives
			// key 3, index 3 gives key 5.
			integer = Integer.valueOf(integer2.intValue() * 2 - 1);
			try
			{
				return Sign(signatureInput, (byte)integer.byteValue(), aData, text, aCertificate, aSigningAlg, spec);
			}
			catch (java.lang.Exception)
			{
				// If the derived key fails for any reason, the full key scan is tried before
				// giving up.
				return Sign(signatureInput, aData, text, aCertificate, aSigningAlg, spec);
			}
		}

		/// <summary>
		/// Signs with one key reference and returns the signature only if it verifies against the
		/// certificate. Otherwise it throws AkisException 25616, which lets callers move on to
		/// another key.
		/// </summary>
		private byte[] Sign(byte[] isocontent, byte sChipKeyMode, byte[] data, string serialNumber, X509Certificate certificate, string signingAlg, AlgorithmParameterSpec spec)
		{
			int num = (sbyte)sChipKeyMode;
			byte[] array = null;
			try
			{
				if (signingAlg.Equals(Algorithms.pbs))
				{
					// PSS signing needs mechanism 13 in the card's mechanism list, and only SHA-1
					// and SHA-256 digests are mapped.
					if (!ContainsElement(13L, commands.getMechanisms()))
					{
						throw new CardException(texts[19]);
					}
					PSSParameterSpec pSSParameterSpec = (PSSParameterSpec)spec;
					Algorithm akisAlgorithm = getAkisAlgorithm(pSSParameterSpec.getDigestAlgorithm());
					// Sets the high bit of the reference, for example 1 becomes -127. The
					// operation is idempotent, so a cached value that already has the bit set is
					// unchanged.
					num = (sbyte)(-128 | num);
					// If queryObject reports false, no signing command is sent and array stays
					// null when it reaches verification.
					if (commands.queryObject(144, (byte)num))
					{
						// The PIN is verified again before each signing command. It uses cardPin,
						// which only the 2.0 branch of login stores.
						commands.verify((byte)1, java.lang.String.instancehelper_getBytes(cardPin, texts[5]), false);
						array = commands.sign(Algorithm.PkcsPssValue, akisAlgorithm, (byte)num, isocontent);
					}
				}
				else if (isVersion20(commands.getVersion()))
				{
					num = (sbyte)(-128 | num);
					if (commands.queryObject(144, (byte)num))
					{
						commands.verify((byte)1, java.lang.String.instancehelper_getBytes(cardPin, texts[5]), false);
						array = commands.sign(Algorithm.Pkcs15Value, (Algorithm)null, (byte)num, isocontent);
					}
				}
				else
				{
					// Older cards take the raw key reference with no high bit and no PIN
					// re-verification here.
					array = commands.sign(isocontent, (byte)num);
				}
			}
			catch (UnsupportedVersionException ex)
			{
				throw new RuntimeException(ex);
			}
			catch (UnsupportedEncodingException ex)
			{
				throw new RuntimeException(ex);
			}
			if (verifySignature(array, data, certificate, signingAlg, spec))
			{
				// The stored value is num after any high-bit change, so a later call passes an
				// already-marked reference.
				serialKeyID.put(serialNumber, Integer.valueOf(num));
				return array;
			}
			throw new AkisException(25616L);
		}

		/// <summary>
		/// On 2.0 cards the candidates are fixed key IDs 1 to 5. Otherwise the card's key list is
		/// used. Only private RSA keys are tried, each exception is discarded, and the first
		/// verified signature wins. If none verifies, the method throws AkisException 27015.
		/// </summary>
		private byte[] Sign(byte[] isocontent, byte[] data, string serialNumber, X509Certificate certificate, string signingAlg, AlgorithmParameterSpec spec)
		{
			AkisKey[] list;
			try
			{
				if (isVersion20(commands.getVersion()))
				{
					list = new AkisKey[]
					{
						new AkisKey((byte)1, KeyType.PrivateRsaKey),
						new AkisKey((byte)2, KeyType.PrivateRsaKey),
						new AkisKey((byte)3, KeyType.PrivateRsaKey),
						new AkisKey((byte)4, KeyType.PrivateRsaKey),
						new AkisKey((byte)5, KeyType.PrivateRsaKey)
					};
				}
				else
				{
					list = commands.getKeyInfos();
				}
			}
			catch (UnsupportedVersionException ex)
			{
				throw new CardException(ex);
			}
			for (int i = 0; i < list.Length; i++)
			{
				AkisKey akisKey = list[i];
				if (akisKey.getKeyType() == KeyType.PrivateRsaKey)
				{
					try
					{
						return Sign(isocontent, (byte)akisKey.getKeyID(), data, serialNumber, certificate, signingAlg, spec);
					}
					catch (java.lang.Exception)
					{
					}
				}
			}
			throw new AkisException(27015L);
		}

		/// <summary>
		/// Linear search that treats a null list as containing nothing.
		/// </summary>
		public static bool ContainsElement(long aElement, long[] aList)
		{
			if (aList == null)
			{
				return false;
			}
			for (int i = 0; i < aList.Length; i++)
			{
				if (aList[i] == aElement)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Maps a PSS digest name to the card's algorithm value. Any digest other than SHA-1 or
		/// SHA-256 throws CardException.
		/// </summary>
		private Algorithm getAkisAlgorithm(string digestAlg)
		{
			if (digestAlg.Equals(Algorithms.DIGEST_SHA1))
			{
				return Algorithm.Sha1Value;
			}
			if (digestAlg.Equals(Algorithms.DIGEST_SHA256))
			{
				return Algorithm.Sha256Value;
			}
			throw new CardException(texts[13]);
		}

		/// <summary>
		/// Any exception, including a null signature, makes the result false rather than
		/// propagating. For PSS, the data is hashed with the spec's digest and the hash, the reset
		/// digest and the salt length are passed to RSAPSSSignature.
		/// </summary>
		private bool verifySignature(byte[] akisSignature, byte[] data, X509Certificate certificate, string signingAlg, AlgorithmParameterSpec spec)
		{
			try
			{
				if (signingAlg.Equals(Algorithms.pbs))
				{
					PSSParameterSpec pSSParameterSpec = (PSSParameterSpec)spec;
					RSAPSSSignature rSAPSSSignature = new RSAPSSSignature();
					MessageDigest instance = MessageDigest.getInstance(pSSParameterSpec.getDigestAlgorithm());
					instance.update(data);
					byte[] data2 = instance.digest();
					instance.reset();
					PSSParameterSpec pSSParameterSpec2 = (PSSParameterSpec)spec;
					return rSAPSSSignature.verifySignature(akisSignature, certificate.getPublicKey(), data2, instance, pSSParameterSpec2.getSaltLength());
				}
				// Builds a JCA signature name from the digest part of the algorithm with hyphens
				// removed, for example SHA-256 becomes SHA256, followed by two fixed fragments.
				string text = java.lang.String.instancehelper_replaceAll(Algorithms.getDigestAlgOfSignatureAlg(signingAlg), "-", "");
				string algorithm = new java.lang.StringBuilder().append(text).append(texts[6]).append(texts[1]).toString();
				Signature instance2 = Signature.getInstance(algorithm);
				instance2.initVerify(certificate);
				instance2.update(data);
				return instance2.verify(akisSignature);
			}
			catch (java.lang.Exception)
			{
				return false;
			}
		}

		public virtual void setDisableSecureMessaging(bool disableSecureMessaging)
		{
			int result = disableSecureMessaging ? 1 : 0;
			this.disableSecureMessaging = (result != 0);
		}

		/// <summary>
		/// Prefers a reader that the handler lists with a card present. Any other name falls
		/// through to a lookup with the default TerminalFactory. A CardException while listing
		/// gives false.
		/// </summary>
		public static bool isSupported(string aTerminalName, TerminalHandler aTerminalHandler)
		{
			try
			{
				List list = aTerminalHandler.listCardTerminals(CardTerminals.State.CARD_PRESENT);
				Iterator enumerator = list.iterator();
				while (enumerator.hasNext())
				{
					CardTerminal cardTerminal = (CardTerminal)enumerator.next();
					if (cardTerminal.getName().Equals(aTerminalName))
					{
						return isSupported(cardTerminal, aTerminalHandler);
					}
				}
			}
			catch (CardException)
			{
				return false;
			}
			CardTerminal cardTerminal2 = TerminalFactory.getDefault().terminals().getTerminal(aTerminalName);
			return isSupported(cardTerminal2);
		}

		/// <summary>
		/// Same as the default constructor but reaches readers through the supplied handler.
		/// </summary>
		public APDUSmartCard(TerminalHandler aTerminalHandler)
		{
			disableSecureMessaging = false;
			terminalHandler = aTerminalHandler;
			initialize();
		}

		/// <summary>
		/// Slot IDs are 1-based positions in the reader list: three readers give 1, 2, 3.
		/// openSession(long) and getSerial(long) map slot s back to list index s-1, so the list
		/// order must not change between calls.
		/// </summary>
		public virtual long[] getSlotList()
		{
			int num = getCardTerminals(CardTerminals.State.ALL).size();
			long[] array = new long[num];
			for (int i = 0; i < num; i++)
			{
				array[i] = i + 1;
			}
			return array;
		}

		public virtual CardTerminal[] getTerminalList()
		{
			List terminals = getCardTerminals(CardTerminals.State.ALL);
			return (CardTerminal[])terminals.toArray(new CardTerminal[0]);
		}

		/// <summary>
		/// Probes the card by reading its serial. Card or command errors mean the session is
		/// treated as inactive.
		/// </summary>
		public virtual bool isSessionActive()
		{
			try
			{
				commands.getSerial();
				return true;
			}
			catch (AkisException)
			{
				return false;
			}
			catch (CardException)
			{
				return false;
			}
		}

		/// <summary>
		/// Keeps certificates whose key usage has the digitalSignature bit, index 0 of the X.509
		/// key usage array. It returns DER encodings, and certificates that fail to encode are
		/// logged and left out.
		/// </summary>
		public virtual List getSignatureCertificates()
		{
			List certificates = readCertificates();
			ArrayList encoded = new ArrayList();
			Iterator iterator = certificates.iterator();
			while (iterator.hasNext())
			{
				X509Certificate certificate = (X509Certificate)iterator.next();
				if (certificate.getKeyUsage()[0])
				{
					try
					{
						encoded.add(certificate.getEncoded());
					}
					catch (CertificateEncodingException ex)
					{
						logger.error(texts[18], ex);
					}
				}
			}
			return encoded;
		}

		/// <summary>
		/// Both steps repeat inside the four-argument overload. The second loadCertificates call
		/// does nothing because serialCertIndex is already set.
		/// </summary>
		public virtual byte[] sign(byte[] aData, X509Certificate aCertificate, string aSigningAlg)
		{
			SmartCard.checkLicense();
			loadCertificates();
			return sign(aData, aCertificate, aSigningAlg, (AlgorithmParameterSpec)null);
		}

		public virtual void openSession(long aSlotID)
		{
			try
			{
				List terminals = getCardTerminals(CardTerminals.State.ALL);
				openSession((CardTerminal)terminals.get((int)(aSlotID - 1L)));
			}
			catch (CardException)
			{
				throw new SmartCardException(texts[4]);
			}
		}

		/// <summary>
		/// Keeps certificates with keyEncipherment (index 2) or dataEncipherment (index 3) set.
		/// </summary>
		public virtual List getEncryptionCertificates()
		{
			List certificates = readCertificates();
			ArrayList encoded = new ArrayList();
			Iterator iterator = certificates.iterator();
			while (iterator.hasNext())
			{
				X509Certificate certificate = (X509Certificate)iterator.next();
				if (certificate.getKeyUsage()[2] || certificate.getKeyUsage()[3])
				{
					try
					{
						encoded.add(certificate.getEncoded());
					}
					catch (CertificateEncodingException ex)
					{
						logger.error(texts[18], ex);
					}
				}
			}
			return encoded;
		}

		/// <summary>
		/// 2.0 cards verify against PIN reference 1 and store the PIN for later signing. Other
		/// cards verify with the reference-less command and keep nothing.
		/// </summary>
		public virtual void login(string aCardPIN)
		{
			try
			{
				if (isVersion20(commands.getVersion()))
				{
					commands.verify((byte)1, java.lang.String.instancehelper_getBytes(aCardPIN, texts[5]), false);
					cardPin = aCardPIN;
				}
				else
				{
					commands.verify(java.lang.String.instancehelper_getBytes(aCardPIN, texts[5]), false);
				}
			}
			catch (AkisException ex)
			{
				// The locked-PIN code depends on the family: 27011 on 2.0 cards, 27012 on others.
				// Any other code falls through to the mask check.
				if (isVersion20(commands.getVersion()))
				{
					if (ex.getErrorCode() == 27011L)
					{
						throw new LoginException(SmartCardI18n.getMsg(E_KEYS.PinLockedValue, new string[0]), ex, false, true);
					}
				}
				else if (ex.getErrorCode() == 27012L)
				{
					throw new LoginException(SmartCardI18n.getMsg(E_KEYS.PinLockedValue, new string[0]), ex, false, true);
				}
				// Passes when every bit of 25536 is set in the code. 25536 itself means locked,
				// 25537 gives the final-try message, and for example 25538 gives the plain
				// incorrect-PIN message. Codes that fail the mask become SmartCardException.
				if ((ex.getErrorCode() & 25536L) == 25536L)
				{
					if (ex.getErrorCode() == 25536L)
					{
						throw new LoginException(SmartCardI18n.getMsg(E_KEYS.PinLockedValue, new string[0]), ex, false, true);
					}
					if (ex.getErrorCode() == 25537L)
					{
						throw new LoginException(SmartCardI18n.getMsg(E_KEYS.IncorrectPinFinalTryValue, new string[0]), ex, true, false);
					}
					throw new LoginException(SmartCardI18n.getMsg(E_KEYS.IncorrectPinValue, new string[0]), ex, false, false);
				}
				throw new SmartCardException(ex);
			}
			catch (CardException ex)
			{
				throw new SmartCardException(ex);
			}
			catch (UnsupportedEncodingException ex)
			{
				throw new RuntimeException(ex);
			}
			catch (UnsupportedVersionException ex)
			{
				throw new SmartCardException(ex);
			}
		}

		/// <summary>
		/// 2.0 cards have no logout command here, so the MF and the same DF as openSession are
		/// selected again instead.
		/// </summary>
		public virtual void logout()
		{
			try
			{
				if (!isVersion20(commands.getVersion()))
				{
					commands.logout();
				}
				else
				{
					commands.selectMF();
					commands.selectDFByName(java.lang.String.instancehelper_getBytes(texts[10], texts[5]));
				}
			}
			catch (CardException ex)
			{
				throw new SmartCardException(ex);
			}
			catch (UnsupportedVersionException ex)
			{
				throw new SmartCardException(ex);
			}
			catch (UnsupportedEncodingException ex)
			{
				throw new RuntimeException(ex);
			}
		}

		public virtual byte[] getSerial()
		{
			try
			{
				return commands.getSerial();
			}
			catch (CardException ex)
			{
				throw new SmartCardException(texts[3], ex);
			}
		}

		/// <summary>
		/// Opens its own transmitter for the slot, overwriting the pcsc and commands fields, reads
		/// the serial and closes that transmitter before returning.
		/// </summary>
		public virtual byte[] getSerial(long aSlotID)
		{
			try
			{
				List terminals = getCardTerminals(CardTerminals.State.ALL);
				pcsc = terminalHandler.getTransmitter((CardTerminal)terminals.get((int)(aSlotID - 1L)));
				commands = CIFFactory.getAkisCIFInstance(pcsc);
				byte[] serial = commands.getSerial();
				pcsc.closeCardTerminal();
				return serial;
			}
			catch (CardException ex)
			{
				throw new SmartCardException(texts[3], ex);
			}
			catch (UnrecognizedCardException ex)
			{
				throw new SmartCardException(texts[2], ex);
			}
		}

		/// <summary>
		/// The returned signer holds this card instance and uses its current session.
		/// </summary>
		public virtual BaseSigner getSigner(X509Certificate aCert, string aSigningAlg)
		{
			return new APDUSigner(this, aCert, aSigningAlg);
		}

		public virtual BaseSigner getSigner(X509Certificate aCert, string aSigningAlg, AlgorithmParameterSpec aParams)
		{
			return new APDUSigner(this, aCert, aSigningAlg, aParams);
		}

		/// <summary>
		/// Closes the transmitter that openSession or getSerial(long) last stored in pcsc.
		/// </summary>
		public virtual void closeSession()
		{
			pcsc.closeCardTerminal();
		}

		/// <summary>
		/// XORs each character with a five-value key chosen by position modulo 5 and interns the
		/// result.
		/// </summary>
		private static string DecodeText(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 76;
						break;
					case 1:
						key = 86;
						break;
					case 2:
						key = 46;
						break;
					case 3:
						key = 112;
						break;
					default:
						key = 65;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		private static readonly string[] texts;

		/// <summary>
		/// Together with CERT_FID_END this forms the inclusive range of file identifiers that
		/// readCertificates accepts. Both are public, mutable and set in the static constructor.
		/// </summary>
		public static int CERT_FID_START;

		public static int CERT_FID_END;

		/// <summary>
		/// Maps a certificate serial, rendered as a string, to its 1-based read index. It is null
		/// until the first certificate read.
		/// </summary>
		protected internal Hashtable serialCertIndex;

		/// <summary>
		/// Maps a certificate serial to the key reference whose signature last verified, so later
		/// signing with that certificate skips the key search.
		/// </summary>
		protected internal Hashtable serialKeyID;

		protected internal List signingCerts;

		protected internal List encryptionCerts;

		protected internal TerminalHandler terminalHandler;

		protected internal AbstractAkisCommands commands;

		protected internal ICommandTransmitter pcsc;

		protected internal Card card;

		protected internal bool disableSecureMessaging;

		private static Logger logger;

		/// <summary>
		/// Set only by a successful 2.0 login and sent again before each 2.0 or PSS signing
		/// command.
		/// </summary>
		private string cardPin;

		/// <summary>
		/// Decodes the texts table once at class load, before any static method can use it.
		/// </summary>
		static APDUSmartCard()
		{
			texts = new string[]
			{
				DecodeText("\u00038B\ta\u001E\u0005oP(?v]\u00051<9\\\u0004$("),
				DecodeText("\u001E\u0005o"),
				DecodeText("\u00198\\\u0015\"#1@\u0019;)2\u000E3 >2"),
				DecodeText("\u000F7@P/#\"\u000E\u0017$8v}\u00153%7B"),
				DecodeText("\u000F7@P/#\"\u000E\u0011\"/3]\u0003a83\\\u001D(\"7B"),
				DecodeText("\r\u0005m9\u0008"),
				DecodeText(";?Z\u0018"),
				DecodeText("-=G\u0003\"%0\0\u001A >vL\u0005-98O\u001D (ŧ"),
				DecodeText("%%}\u00051<9\\\u0004$(vH\u0005/8?A\u001Ea)$\\\u001F3"),
				DecodeText("%%}\u001F1<#\\\u0004$(vH\u0005/8?A\u001Ea)$\\\u001F3"),
				DecodeText("\u001C\u001Dm#l}c"),
				DecodeText(""),
				DecodeText(""),
				DecodeText("\u00198]\u00051<9\\\u0004$(vJ\u0019&)%ZP  1"),
				DecodeText(""),
				DecodeText(""),
				DecodeText("\u000F3\\\u0004(*?M\u00115)vM\u0011/l8A\u0004a(3M\u001F%)2\0"),
				DecodeText("\u0014x\u001B@x"),
				DecodeText("\u000F3\\\u0004(*?M\u00115)vM\u0011/l8A\u0004a(3M\u001F%)2"),
				DecodeText("\u001C\u0005}P1-2J\u0019/+vG\u0003a\"9ZP29&^\u001F383J")
			};
			CERT_FID_START = 12048;
			CERT_FID_END = 12064;
			logger = LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<APDUSmartCard>.Value);
		}
	}
}
