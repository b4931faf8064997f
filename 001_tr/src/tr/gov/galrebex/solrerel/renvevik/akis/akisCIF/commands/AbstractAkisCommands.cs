using javax.smartcardio;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions;
using FileAccessRule = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.FileAccessRules.FileAccessRule;
using FileType = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.FileTypes.FileType;
using List = java.util.List;
using Version = tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.Version;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands
{
	/// <summary>
	/// The command set of one AKIS card version, sent as APDUs through a transmitter. Each version
	/// (CommandsV10, V11, V14, V20) builds its own APDUs; what every version answers the same way
	/// lives here: sending a command (with secure messaging when it is on) and turning a status
	/// word other than 9000 into an AkisException carrying it.
	/// </summary>
	public abstract class AbstractAkisCommands : java.lang.Object
	{
		protected internal ICommandTransmitter transmitter;

		protected internal Version version;

		/// <summary>The chip maker of this card version; some layouts differ by maker.</summary>
		protected internal Manufacturer manufacturer;

		/// <summary>Where the life-cycle phase byte sits in the card's system data.</summary>
		protected internal int phaseBytePosition;

		protected internal FileAccessRules fileAccessRules;

		protected internal FileTypes fileTypes;

		protected internal PutDataParameters putDataParam = new PutDataParameters();

		/// <summary>P1/P2 of each PERFORM SECURITY OPERATION for this version.</summary>
		protected internal PSOParameters pso_param = new PSOParameters();

		/// <summary>The FCI of the file selected last; reads clip to its length.</summary>
		protected internal FCI lastFCI = new FCI();

		protected internal bool isSecureMessagingActive;

		/// <summary>The 24-byte triple-DES session key (K1|K2|K1) of secure messaging.</summary>
		protected internal byte[] secureMessagingKey_ABA = new byte[24];

		protected AbstractAkisCommands(ICommandTransmitter transmitter, Version vers)
		{
			this.transmitter = transmitter;
			version = vers;
			manufacturer = Manufacturer.getManufacturer(vers);
		}

		public virtual Version getVersion()
		{
			return version;
		}

		/// <summary>
		/// Sends one command APDU. With secure messaging on, the command is wrapped and the answer
		/// unwrapped by the version's own scheme. Any status word but 9000 throws AkisException.
		/// </summary>
		protected internal virtual ResponseAPDU sendCommand(byte[] command)
		{
			byte[] toSend = isSecureMessagingActive ? createEncryptedCommand(command) : command;
			ResponseAPDU response = transmitter.transmit(new CommandAPDU(toSend));
			if (isSecureMessagingActive && response.getNr() > 0)
			{
				response = new ResponseAPDU(createDecryptedCommand(response.getBytes()));
			}
			if (response.getSW() != 0x9000)
			{
				throw new AkisException(response.getSW());
			}
			return response;
		}

		/// <summary>Chooses the key-generating key, agrees a session key with the card, then wraps every later command.</summary>
		public virtual void activateSecureMsging()
		{
			decideSecureMessageKeyGeneratingKey();
			generateSecureMessagingKey();
			isSecureMessagingActive = true;
		}

		/// <summary>The card serial number, read the way this version's GET DATA gives it.</summary>
		public virtual byte[] getSerial()
		{
			return getSerialGetData();
		}

		public virtual byte[] getSerialForActivation()
		{
			return getSerialGetDataForActivation();
		}

		public virtual void changePhaseToAdmin(byte[] adminPIN)
		{
			throw new UnsupportedVersionException();
		}

		public virtual bool queryObject(int objectType, byte objectID)
		{
			throw new UnsupportedVersionException();
		}

		public abstract FCI selectFileUnderMF(byte[] FID);

		public abstract FCI selectEFUnderDF(byte[] FID);

		public virtual byte[] getData(byte mode)
		{
			throw new UnsupportedVersionException();
		}

		protected internal abstract byte[] getSerialGetData();

		public virtual FCI selectMF()
		{
			return selectFileUnderMF(FileIDs.MfId);
		}

		public abstract void mse(byte keyID);

		public virtual byte[] pso(BytePair psoMode, byte[] data)
		{
			throw new UnsupportedVersionException();
		}

		protected internal virtual byte[] exchangeChallenge(byte[] encryptedRandomNumber)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void createBinaryEFbySFI(byte[] FID, byte SFI, FileType type, FileAccessRule access)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void createDFbyFID(byte[] FID, FileType type, FileAccessRule access)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void createDFbyName(byte[] FID, byte[] name, FileType type, FileAccessRule access)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void deleteCurrent()
		{
			throw new UnsupportedVersionException();
		}

		public virtual void deleteByFIDUnderMF(byte[] FID, FileLevel level)
		{
			throw new UnsupportedVersionException();
		}

		public abstract void deleteByFIDUnderDF(byte[] FID, FileLevel level);

		public virtual void deleteDFByName(byte[] name)
		{
			throw new UnsupportedVersionException();
		}

		public abstract void deleteByFIDPathFromMF(byte[] path, FileLevel level);

		public abstract void deleteByFIDPathFromDF(byte[] path, FileLevel level);

		public abstract void deleteByNamePathFromMF(byte[] path, FileLevel level);

		public abstract void deleteByNamePathFromDF(byte[] path, FileLevel level);

		public abstract void deleteParentDF();

		public abstract FCI selectChildDF(byte[] FID);

		public abstract FCI selectParentDF();

		public virtual FCI selectDFByName(byte[] name)
		{
			// ISO 7816-4 SELECT by DF name: 00 A4 04 00 Lc name.
			byte[] command = new byte[5 + name.Length];
			command[1] = unchecked((byte)0xA4);
			command[2] = 4;
			command[4] = (byte)name.Length;
			global::System.Array.Copy(name, 0, command, 5, name.Length);
			byte[] data = sendCommand(command).getData();
			lastFCI.setFCI(data);
			return new FCI(data);
		}

		public abstract FCI selectFromMFByPath(byte[] path);

		public abstract FCI selectFromDFByPath(byte[] path);

		public abstract byte[] readFileBySelectingUnderActiveDF(byte[] FID);

		public abstract void updateBinaryFile(byte[] data);

		public abstract AkisKey[] getKeyInfos();

		public abstract int getMaxKeyID();

		public abstract byte[] getPublicExponent(byte keyID);

		public abstract byte[] getModulus(byte keyID);

		public abstract void writePublicKey(RSAKeyFields fields, int keyID);

		public abstract void writeBACKey(byte[] key, byte passportKeyProp, byte passportKeyId);

		public abstract void writePrivateKey(RSAKeyFields fields, int keyID);

		public abstract void deleteKey(int keyID);

		public abstract void putData(BytePair @params, byte[] data);

		protected internal abstract byte[] getSerialGetDataForActivation();

		public abstract int getEmptyMemory();

		public abstract void activate(byte[] data);

		public abstract void verifyInit(byte[] initKey);

		public abstract void verifyPerso(byte[] persoKey);

		public abstract byte[] getChallenge(int len);

		public abstract void verify(byte[] pin, bool isMF);

		public virtual void verify(byte pinNo, byte[] pin, bool isMF)
		{
			throw new UnsupportedVersionException();
		}

		public abstract void unlockDFPIN(byte[] fid, byte[] PUK, byte[] yeniPIN);

		public abstract void unlockMFPIN(byte[] PUK, byte[] newPIN);

		public abstract void changeDFPIN(byte[] fid, byte[] eskiPIN, byte[] yeniPIN);

		public abstract void changeDFPUK(byte[] fid, byte[] oldPIN, byte[] newPIN);

		public abstract void changeMFPIN(byte[] eskiPIN, byte[] yeniPIN);

		public abstract void changeMFPUK(byte[] mfPIN, byte[] oldPIN, byte[] newPIN);

		public abstract byte[] sign(byte[] data, byte keyID);

		protected internal abstract void decideSecureMessageKeyGeneratingKey();

		protected internal abstract void generateSecureMessagingKey();

		protected internal abstract void generateSecureMessagingKey(string documentNumber, string dateOfBirth, string expireDate);

		protected internal abstract byte[] createEncryptedCommand(byte[] command);

		protected internal abstract byte[] createDecryptedCommand(byte[] response);

		public virtual void createBinaryEFbyFID(byte[] FID, FileType type, FileAccessRule access)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void closeEF()
		{
			throw new UnsupportedVersionException();
		}

		public virtual void activate(byte[] data, ActivationType type)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void activateSecureMsging(string documentNumber, string dateOfBirth, string expireDate)
		{
			throw new UnsupportedVersionException();
		}

		public virtual byte[] readBinaryFile(int start, int len, byte SFI)
		{
			throw new UnsupportedVersionException();
		}

		public virtual byte[] readRecordFile(byte recNo)
		{
			throw new UnsupportedVersionException();
		}

		public virtual byte[] readRecordFile(byte recNo, byte SFI)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void updateBinaryFile(byte[] data, int start, byte SFI)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void updateRecordFile(byte recNo, byte[] record)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void updateRecordFile(byte recNo, byte[] record, byte SFI)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void appendRecordFile(byte[] record)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void appendRecordFile(byte[] record, byte SFI)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void eraseBinaryFile()
		{
			throw new UnsupportedVersionException();
		}

		public virtual void eraseBinaryFile(int start, int len, byte SFI)
		{
			throw new UnsupportedVersionException();
		}

		public virtual List dir()
		{
			throw new UnsupportedVersionException();
		}

		public virtual void deleteKey(int keyType, byte keyID)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void writePublicKey(RSAKey publicKey)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void writePrivateKey(RSAKey privateKey)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void writeSymmetricKey(SymmetricKey symmetricKey)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void writePIN(PIN pin)
		{
			throw new UnsupportedVersionException();
		}

		public virtual RSAKey readPublicKey(byte keyID)
		{
			throw new UnsupportedVersionException();
		}

		public virtual RSAKey readPrivateKey(byte keyID)
		{
			throw new UnsupportedVersionException();
		}

		public virtual SymmetricKey readSymmetricKey(byte keyID)
		{
			throw new UnsupportedVersionException();
		}

		public virtual PIN readPIN(byte pinID)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void deactivateObject(int keyType, byte keyID)
		{
			throw new UnsupportedVersionException();
		}

		public virtual RSAKey genKeyPair(int modLen, byte[] pubExp, ARR arrRec, byte keyID)
		{
			throw new UnsupportedVersionException();
		}

		public virtual byte[] getFID(byte[] AID)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void format(byte[] encrypted_ba, bool toInitialization)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void format(byte[] arrMF)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void format(byte[] arrMF, byte recordNo)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void changePhaseToOperation()
		{
			throw new UnsupportedVersionException();
		}

		public virtual void terminateCardUsage()
		{
			throw new UnsupportedVersionException();
		}

		public virtual void logout()
		{
			throw new UnsupportedVersionException();
		}

		public virtual void changeDFPIN(byte pinNo, byte[] oldPIN, byte[] newPIN)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void changeMFPIN(byte pinNo, byte[] oldPIN, byte[] newPIN)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void unlockDFPIN(byte pukNo, byte[] PUK, byte pinNo, byte[] newPIN)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void unlockMFPIN(byte pukNo, byte[] PUK, byte pinNo, byte[] newPIN)
		{
			throw new UnsupportedVersionException();
		}

		public virtual byte[] internalAuthenticate(Algorithm signAlg, Algorithm hashAlg, byte[] publicKeyIFD, byte privateKeyICC, byte[] data)
		{
			throw new UnsupportedVersionException();
		}

		public virtual byte[] internalAuthenticate(Algorithm signAlg, Algorithm hashAlg, byte privateKeyICC, byte[] data)
		{
			throw new UnsupportedVersionException();
		}

		public virtual byte[] sign(Algorithm signAlg, Algorithm hashAlg, byte keyID, byte[] data)
		{
			throw new UnsupportedVersionException();
		}

		public virtual byte[] decrypt(Algorithm decAlg, Algorithm hashAlg, byte keyID, byte[] data)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void verifyCertificate(Algorithm signAlg, Algorithm hashAlg, byte[] cvCert)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void verifyCertificate(Algorithm signAlg, Algorithm hashAlg, byte[] keyref, byte[] cvCert)
		{
			throw new UnsupportedVersionException();
		}

		public virtual long[] getMechanisms()
		{
			throw new UnsupportedVersionException();
		}

		public virtual void activateSecureMsgingDeviceAuth(byte[] KICC, byte[] RICC, byte[] KIFD, byte[] RIFD)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void deactivateSecureMsging()
		{
			throw new UnsupportedVersionException();
		}

		public virtual byte[] readBinaryFile(int len)
		{
			throw new UnsupportedVersionException();
		}

		public virtual byte[] readBinaryFile(int start, int len)
		{
			throw new UnsupportedVersionException();
		}

		public virtual byte[] readBinaryFile(int start, int len, byte[] FID)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void updateBinaryFile(byte[] data, int start)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void updateBinaryFile(byte[] data, int start, byte[] FID)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void eraseBinaryFile(int start)
		{
			throw new UnsupportedVersionException();
		}

		public virtual void eraseBinaryFile(int start, int len)
		{
			throw new UnsupportedVersionException();
		}
	}
}
