/*
 * Applies and removes RSA OAEP padding and chooses the PKCS#11 mechanism for a smart-card
 * encryption or decryption. The constructor reads the OAEP parameter spec once into digest, MGF
 * and label fields, using SHA-1 and an empty label where the spec gives none. getMechanism prefers
 * mechanism 9 with OAEP parameters when the supported list contains it, and otherwise falls back
 * to mechanism 3. getResult then either passes data through unchanged or runs encode or decode in
 * software, chosen by the flag set in init, so init should be called before getResult.
 */
using java.lang;
using java.security;
using java.security.spec;
using java.util;
using javax.crypto.spec;
using sun.security.pkcs11.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.util;


namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme
{
	public class RSAOAEP_ES : Object, IEncryptionScheme
	{
		internal OAEPParameterSpec OaepParameters;

		internal int ModulusBytes;

		/// <summary>
		/// Set by init and read only by getResult, and only when mechanism 3 was chosen.
		/// </summary>
		internal bool IsEncrypting;

		internal string DigestAlgorithm;

		internal string MgfAlgorithm;

		internal string MgfDigestAlgorithm;

		internal byte[] Label;

		/// <summary>
		/// The list getMechanism searches, in order, for mechanism 9 and then mechanism 3.
		/// </summary>
		internal long[] SupportedMechanisms;

		private static readonly string MgfAlgorithmName;

		/// <summary>
		/// Error texts indexed by number, filled by the static constructor and used by the throws
		/// below.
		/// </summary>
		private static readonly string[] Messages;

		public RSAOAEP_ES(OAEPParameterSpec aParams, int aModulusBits, long[] supportedMechs)
		{
			OaepParameters = aParams;
			// Rounds bits up to whole bytes, e.g. 2048 bits gives 256 and 1023 bits gives 128.
			ModulusBytes = (aModulusBits + 7) / 8;
			SupportedMechanisms = supportedMechs;
			ReadParameters();
		}

		public virtual void init(bool aEncryption)
		{
			IsEncrypting = aEncryption;
		}

		/// <summary>
		/// Rejects an MGF name other than MgfAlgorithmName (compared ignoring case), MGF parameters
		/// that are not MGF1ParameterSpec, and any PSource other than PSpecified, each with a
		/// SmartCardException.
		/// </summary>
		private void ReadParameters()
		{
			string digestAlgorithm = OaepParameters.getDigestAlgorithm();
			DigestAlgorithm = digestAlgorithm == null ? Algorithms.DIGEST_SHA1 : digestAlgorithm;

			string mgfAlgorithm = OaepParameters.getMGFAlgorithm();
			if (mgfAlgorithm != null && !global::java.lang.String.instancehelper_equalsIgnoreCase(mgfAlgorithm, MgfAlgorithmName))
			{
				throw new SmartCardException(Messages[3]);
			}
			// Set to the static name even when the spec gave no MGF name.
			MgfAlgorithm = MgfAlgorithmName;

			AlgorithmParameterSpec mgfParameters = OaepParameters.getMGFParameters();
			if (mgfParameters == null)
			{
				MgfDigestAlgorithm = Algorithms.DIGEST_SHA1;
			}
			else if (mgfParameters is MGF1ParameterSpec)
			{
				MgfDigestAlgorithm = ((MGF1ParameterSpec)mgfParameters).getDigestAlgorithm();
			}
			else
			{
				throw new SmartCardException(Messages[2]);
			}

			PSource source = OaepParameters.getPSource();
			if (source == null)
			{
				Label = new byte[0];
			}
			else if (source is PSource.PSpecified)
			{
				Label = ((PSource.PSpecified)source).getValue();
			}
			else
			{
				throw new SmartCardException(Messages[1]);
			}
		}

		/// <summary>
		/// The hash uses DigestAlgorithm, not the MGF digest; with no PSource it is the hash of an
		/// empty label.
		/// </summary>
		private byte[] HashLabel()
		{
			MessageDigest digest;
			try
			{
				digest = MessageDigest.getInstance(DigestAlgorithm);
			}
			catch (NoSuchAlgorithmException ex)
			{
				throw new SmartCardException(Messages[4], ex);
			}
			return digest.digest(Label);
		}

		/// <summary>
		/// Brings input to exactly ModulusBytes: a 255-byte input for a 256-byte modulus gains one
		/// leading zero, and a 257-byte input drops its first byte, but only if that byte is zero.
		/// </summary>
		private byte[] NormalizeLength(byte[] aData)
		{
			byte[] result;
			if (aData.Length < ModulusBytes)
			{
				result = new byte[ModulusBytes];
				System.Array.Copy(aData, 0, result, ModulusBytes - aData.Length, aData.Length);
				return result;
			}
			if (aData.Length > ModulusBytes)
			{
				result = new byte[ModulusBytes];
				for (int index = 0; index < aData.Length - ModulusBytes; index++)
				{
					if (aData[index] != 0)
					{
						throw new SmartCardException(Messages[9]);
					}
				}
				System.Array.Copy(aData, aData.Length - ModulusBytes, result, 0, ModulusBytes);
				return result;
			}
			return aData;
		}

		/// <summary>
		/// Recomputes the same hash as HashLabel and compares it with the recovered bytes through
		/// Arrays.equals.
		/// </summary>
		private bool CheckLabelHash(byte[] aHash)
		{
			byte[] labelHash;
			try
			{
				MessageDigest digest = MessageDigest.getInstance(DigestAlgorithm);
				labelHash = digest.digest(Label);
			}
			catch (System.Exception ex)
			{
				throw new SmartCardException(Messages[4], ex);
			}
			return Arrays.equals(labelHash, aHash);
		}

		/// <summary>
		/// Builds a new mechanism object on each call; only the mechanism-9 branch carries OAEP
		/// parameters for the card.
		/// </summary>
		public virtual CK_MECHANISM getMechanism()
		{
			CK_MECHANISM mechanism = new CK_MECHANISM();
			if (SmartOpCommon._in(9L, SupportedMechanisms))
			{
				mechanism.mechanism = 9L;
				CK_RSA_PKCS_OAEP_PARAMS parameters = new CK_RSA_PKCS_OAEP_PARAMS();
				try
				{
					parameters.hashAlg = ConstantsUtil.convertHashAlgToPKCS11Constant(OaepParameters.getDigestAlgorithm());
					parameters.mgf = ConstantsUtil.getMGFAlgorithm(ConstantsUtil.convertHashAlgToPKCS11Constant(MgfDigestAlgorithm));
					parameters.source = 1L;
					parameters.pSourceData = null;
				}
				catch (RALDEVIAException ex)
				{
					throw new SmartCardException(ex);
				}
				mechanism.pParameter = parameters;
				return mechanism;
			}
			if (SmartOpCommon._in(3L, SupportedMechanisms))
			{
				mechanism.mechanism = 3L;
				return mechanism;
			}
			throw new SmartCardException(Messages[0]);
		}

		public virtual byte[] encode(byte[] aMessage)
		{
			int messageLength = aMessage.Length;
			int hashLength = Algorithms.getLengthofDigestAlg(DigestAlgorithm);
			// For 256 modulus bytes and SHA-1 (20 bytes) the longest message is 256 - 40 - 2 = 214
			// bytes.
			if (messageLength > ModulusBytes - 2 * hashLength - 2)
			{
				throw new SmartCardException(Messages[7]);
			}

			byte[] labelHash = HashLabel();
			byte[] dataBlock = new byte[ModulusBytes - hashLength - 1];
			System.Array.Copy(labelHash, 0, dataBlock, 0, hashLength);
			// The data block is 235 bytes here; a 10-byte message puts 0x01 at index 224 and the
			// message at 225 to 234, leaving zeros between label hash and marker.
			dataBlock[ModulusBytes - hashLength - messageLength - 2] = 1;
			System.Array.Copy(aMessage, 0, dataBlock, ModulusBytes - hashLength - 1 - messageLength, messageLength);

			byte[] seed = new byte[hashLength];
			// A fresh random seed per call, so the same message encodes differently each time.
			Random random = new SecureRandom();
			random.nextBytes(seed);

			byte[] maskedDataBlock;
			byte[] maskedSeed;
			try
			{
				MessageDigest digest = MessageDigest.getInstance(MgfDigestAlgorithm);
				MGF1 mgf = new MGF1(digest);
				maskedDataBlock = mgf.generateMask(seed, ModulusBytes - hashLength - 1);
				for (int index = 0; index < ModulusBytes - hashLength - 1; index++)
				{
					maskedDataBlock[index] = (byte)(dataBlock[index] ^ maskedDataBlock[index]);
				}
				// The digest is shared by both masks, so it is reset before the second use.
				digest.reset();
				maskedSeed = mgf.generateMask(maskedDataBlock, hashLength);
				for (int index = 0; index < hashLength; index++)
				{
					maskedSeed[index] = (byte)(seed[index] ^ maskedSeed[index]);
				}
			}
			catch (System.Exception ex)
			{
				throw new SmartCardException(Messages[5], ex);
			}

			byte[] encoded = new byte[ModulusBytes];
			encoded[0] = 0;
			System.Array.Copy(maskedSeed, 0, encoded, 1, maskedSeed.Length);
			System.Array.Copy(maskedDataBlock, 0, encoded, maskedSeed.Length + 1, maskedDataBlock.Length);
			return encoded;
		}

		public virtual byte[] decode(byte[] aEncodedMessage)
		{
			byte[] encoded = NormalizeLength(aEncodedMessage);
			int hashLength = Algorithms.getLengthofDigestAlg(DigestAlgorithm);
			// Guards the array sizes below, which would be negative for a modulus too small for
			// the digest.
			if (ModulusBytes < 2 * hashLength + 2)
			{
				throw new SmartCardException(Messages[8]);
			}
			if (encoded[0] != 0)
			{
				throw new SmartCardException(Messages[8]);
			}

			byte[] seed = new byte[hashLength];
			byte[] dataBlock = new byte[ModulusBytes - hashLength - 1];
			System.Array.Copy(encoded, 1, seed, 0, seed.Length);
			System.Array.Copy(encoded, seed.Length + 1, dataBlock, 0, dataBlock.Length);

			try
			{
				MessageDigest digest = MessageDigest.getInstance(MgfDigestAlgorithm);
				MGF1 mgf = new MGF1(digest);
				byte[] seedMask = mgf.generateMask(dataBlock, hashLength);
				for (int index = 0; index < hashLength; index++)
				{
					seed[index] = (byte)(seed[index] ^ seedMask[index]);
				}
				digest.reset();
				byte[] dataBlockMask = mgf.generateMask(seed, ModulusBytes - hashLength - 1);
				for (int index = 0; index < ModulusBytes - hashLength - 1; index++)
				{
					dataBlock[index] = (byte)(dataBlock[index] ^ dataBlockMask[index]);
				}
			}
			catch (System.Exception ex)
			{
				throw new SmartCardException(Messages[5], ex);
			}

			byte[] labelHash = new byte[hashLength];
			System.Array.Copy(dataBlock, 0, labelHash, 0, hashLength);
			// A label hash mismatch means a wrong key, wrong parameters or damaged input.
			if (!CheckLabelHash(labelHash))
			{
				throw new SmartCardException(Messages[8]);
			}

			// Skips the zero padding after the label hash to find the 0x01 marker.
			int position = hashLength;
			for (; position < dataBlock.Length; position++)
			{
				if (dataBlock[position] == 0)
				{
					continue;
				}
				break;
			}
			// Reaching the end, or a nonzero byte other than 0x01, is rejected as bad padding.
			if (position == dataBlock.Length || dataBlock[position] != 1)
			{
				throw new SmartCardException(Messages[8]);
			}

			// Everything after the marker is the message; it may be empty if the marker is the
			// last byte.
			int messageStart = position + 1;
			byte[] message = new byte[dataBlock.Length - messageStart];
			System.Array.Copy(dataBlock, messageStart, message, 0, dataBlock.Length - messageStart);
			return message;
		}

		public virtual byte[] getResult(byte[] aData)
		{
			// getMechanism is called again here and may be called twice; both calls pick the same
			// mechanism for an unchanged list.
			if (getMechanism().mechanism == 3L)
			{
				if (IsEncrypting)
				{
					return encode(aData);
				}
				return decode(aData);
			}
			if (getMechanism().mechanism == 9L)
			{
				// With mechanism 9 the card does the padding, so the data is returned unchanged.
				return aData;
			}
			throw new SmartCardException(Messages[0]);
		}

		/// <summary>
		/// Returns its input unchanged; no bytes are held back between calls.
		/// </summary>
		public virtual byte[] finalize(byte[] aData)
		{
			return aData;
		}

		/// <summary>
		/// XORs each character with one of five keys picked by its position modulo 5, then interns
		/// the result; applying it twice gives back the input.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 53;
						break;
					case 1:
						key = 127;
						break;
					case 2:
						key = 101;
						break;
					case 3:
						key = 47;
						break;
					default:
						key = 39;
						break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return global::java.lang.String.instancehelper_intern(new string(chars));
		}

		/// <summary>
		/// Builds the MGF name and the ten message strings through Reveal before any member can
		/// throw.
		/// </summary>
		static RSAOAEP_ES()
		{
			MgfAlgorithmName = Reveal("x8#\u001E");
			string[] messages = new string[10];
			messages[0] = Reveal("");
			messages[1] = Reveal("");
			messages[2] = Reveal("x8#\u000FNV\u0016\u000B\u000FTT\u001B\0LB\u00152\"i\u0016e\u001E\u0017NJP\u000B\0]tE\u001A\u0006\u000FCP\u000C\u0011JLY\u001A\u000BBB^\u000B\0KNG");
			messages[3] = Reveal("");
			messages[4] = Reveal("");
			messages[5] = Reveal("x8#\u000FCP_\rNST");
			messages[6] = Reveal("q=_");
			messages[7] = Reveal("x\u001A\u0016\\FR\u001AE[HZ_\t@IR");
			messages[8] = Reveal("q\u001A\u0006@CP_\rNST\u000C\u000C");
			messages[9] = Reveal("b\r\nA@\u0015\u0016\u000B_RA_\u0016F]P");
			Messages = messages;
		}
	}
}
