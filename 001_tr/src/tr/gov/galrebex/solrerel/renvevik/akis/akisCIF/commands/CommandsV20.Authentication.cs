/*
 * Builds and sends the card's authentication, PIN, signing, decryption and secure-messaging
 * commands as raw APDUs through sendCommand. Overloads that take file IDs, phase changes, verify,
 * logout, mse(byte) and sign(data, keyID) only throw UnsupportedVersionException; the
 * byte-numbered PIN overloads pass through to changePIN or unlockPIN with a flag that picks MF or
 * DF. internalAuthenticate, sign and decrypt first load a security environment with mseSet and
 * only then send the operation itself, so that order is required. Secure messaging state is
 * shared: activation derives keys and raises isSecureMessagingActive, and deactivation lowers it
 * and zeroes K_SM_ENC, K_SM_MAC and SSC.
 */
using System;
using javax.smartcardio;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures;
namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands
{
    public partial class CommandsV20 : AbstractAkisCommands
    {

        /// <summary>
        /// Changing phase with an admin PIN is not available here; callers get
        /// UnsupportedVersionException before anything is sent to the card.
        /// </summary>
        public override void changePhaseToAdmin(byte[] adminPIN)
        {
            throw new UnsupportedVersionException();
        }


        public override void changePhaseToOperation()
        {
            throw new UnsupportedVersionException();
        }


        public override void terminateCardUsage()
        {
            // CLA | INS | P1 | P2
            //  0  |  FE |  0 |  0

            byte[] command = new byte[]{
			unchecked((byte)0x00),
			unchecked((byte)0xfe),
			0x00,
			0x00
		};
            // A four-byte case-1 APDU with no data and no Le, and the response is discarded.
            sendCommand(command);
        }


        public override byte[] getChallenge(int len)
        {
            // A len of zero or less returns null rather than an empty array, and no command is
            // sent.
            byte[] response = null;
            if (len > 0)
            {
                response = new byte[len];
                // The last byte is Le; it starts as zero and is overwritten with the chunk size on
                // each pass.
                byte[] command = new byte[]{
				unchecked((byte)0x00),
				unchecked((byte)0x84),
				0x00,
				0x00,
				(byte)Convert.ToChar(0x00)
			};
                int startIdx = 0;
                int rest = len;
                while (rest > 0)
                {
                    int readLen;
                    // Requests are capped at 196 bytes each, so len 500 asks for 196, 196 and then
                    // 108 when the card returns every byte it is asked for.
                    if (rest > 196)
                    {
                        readLen = 196;
                    }
                    else
                    {
                        readLen = rest;
                    }
                    command[4] = (byte)Convert.ToChar(readLen);
                    ResponseAPDU responseF = sendCommand(command);
                    int responseLen = responseF.getData().Length;
                    byte[] respoDataTmp = responseF.getData();
                    // Progress is counted by the bytes actually returned, so a short reply makes
                    // the next pass ask for what is still missing; a reply longer than rest makes
                    // Array.Copy throw because response holds only len bytes.
                    Array.Copy(respoDataTmp, 0, response, startIdx, responseLen);
                    startIdx = startIdx + responseLen;
                    rest = rest - responseLen;
                }
            }
            return response;
        }


        public override void verify(byte[] pin, bool isMF)
        {
            throw new UnsupportedVersionException();
        }

        public override void logout()
        {
            throw new UnsupportedVersionException();
        }

        [Obsolete]
        public override void changeDFPIN(byte[] fid, byte[] oldPIN, byte[] newPIN)
        {
            throw new UnsupportedVersionException();
        }


        public override void changeDFPUK(byte[] fid, byte[] oldPIN, byte[] newPIN)
        {
            throw new UnsupportedVersionException();
        }


        public override void changeMFPIN(byte[] oldPIN, byte[] newPIN)
        {
            throw new UnsupportedVersionException();
        }

        public override void changeMFPUK(byte[] mfPIN, byte[] oldPIN, byte[] newPIN)
        {
            throw new UnsupportedVersionException();
        }


        public override void changeDFPIN(byte pinNo, byte[] oldPIN, byte[] newPIN)
        {
            // Widening to int and casting back leaves the value unchanged; false selects the DF
            // PIN.
            int lPinNo = pinNo;
            changePIN((byte)lPinNo, oldPIN, newPIN, false);
        }


        public override void changeMFPIN(byte pinNo, byte[] oldPIN, byte[] newPIN)
        {
            int lPinNo = pinNo;
            // Same as the DF overload except that true selects the MF PIN.
            changePIN((byte)lPinNo, oldPIN, newPIN, true);
        }


        public override void unlockDFPIN(byte[] fid, byte[] PUK, byte[] newPIN)
        {
            throw new UnsupportedVersionException();
        }

        public override void unlockMFPIN(byte[] PUK, byte[] newPIN)
        {
            throw new UnsupportedVersionException();
        }

        public override void unlockDFPIN(byte pukNo, byte[] PUK, byte pinNo, byte[] newPIN)
        {
            int lPukNo = pukNo;
            int lPinNo = pinNo;
            // The PUK and PIN numbers keep their values; false targets the DF.
            unlockPIN((byte)lPukNo, PUK, (byte)lPinNo, newPIN, false);

        }

        public override void unlockMFPIN(byte pukNo, byte[] PUK, byte pinNo, byte[] newPIN)
        {
            int lPukNo = pukNo;
            int lPinNo = pinNo;
            // true targets the MF.
            unlockPIN((byte)lPukNo, PUK, (byte)lPinNo, newPIN, true);
        }

        /// <summary>
        /// Use for DH or ECDH 
        /// <remarks>man: should be called after setting sign algorithm by mutualAuth function</remarks>
        /// </summary>
        /// <param name="data">Terminal's public key and random number</param>
        /// <returns>Card's public key and random number</returns>

        //MUTUAL_AUTHENTICATE
        //0x82
        //SET
        //0x41
        public virtual byte[] mutualAuthenticate(byte[] data)
        {
            // Header ends with Lc 0x28, which announces 40 data bytes.
            byte[] command = {
			unchecked((byte)0x00),
			unchecked((byte)0x82),
			unchecked((byte)0x00),
			unchecked((byte)0x00),
			unchecked((byte)0x28)
		};

            // Set Lc byte..
            byte[] all = new byte[46];
            // all is 5 header bytes, 40 data bytes and one trailing byte at index 45 set to 0x28,
            // which asks for 40 bytes back.
            all[(int)(all.Length - 1)] = unchecked((byte)0x28);
            Array.Copy(command, 0, all, 0, 5);
            // data should be 40 bytes; a shorter array leaves zero bytes before the trailing byte,
            // 41 bytes overwrite it, and anything longer makes Array.Copy throw.
            Array.Copy(data, 0, all, 5, data.Length);
            return sendCommand(all).getData();
        }
        /// <summary>
        /// Generates a signature using given private key with RSA padding
        /// and ISO2 or ISO1 hash padding
        /// <remarks>Man:should be called after mutualAuthenticate function</remarks>
        /// </summary>
        /// <param name="data">signed data, a hashed value</param>
        /// <param name="signAlg">RSA_PKCS15 or RSA_PSS</param>
        /// <param name="hashAlg">none or ISO9796_2</param>
        /// <param name="publicKeyIFD">Terminal's public key or null for RSA algorithm </param>
        /// <param name="privateKeyICC">0x00 for SK.Auth.RSA, 0x86 for SK.Auth.DH, 0x87 for SK.Auth.ECDH </param>
        /// <returns>Signature of data</returns>


        //SET_AUTH
        //0x88

        public override byte[] internalAuthenticate(Algorithm signAlg, Algorithm hashAlg, byte[] publicKeyIFD, byte privateKeyICC, byte[] data)
        {
            int lKeyID = privateKeyICC;
            byte[] command = {
			unchecked((byte)0x00),
			unchecked((byte)0x88),
			unchecked((byte)0x00),
			unchecked((byte)0x00),
			unchecked((byte)0x10)
		};// + 0x10 for 16 bytes data length

            // The challenge must be exactly 16 bytes, and this is checked before the MSE command,
            // so a bad length sends nothing to the card.
            if (data.Length != 16)
            {
                String s = "Invalid length";
                throw new java.lang.RuntimeException(s);

            }

            // The security environment (P1 0x41, P2 0xA4) carries the algorithms, the terminal key
            // and the card key reference, and uses the secure-messaging authentication type; the
            // overload without a terminal key uses the CDS type instead.
            byte[] mseData = generateMseData(signAlg, hashAlg, publicKeyIFD, (byte)lKeyID, AuthenticationType.AsymDeviceAuthSmValue);
            mseSet(unchecked((byte)0x41), unchecked((byte)0xA4), mseData);


            byte[] all = new byte[22]; // 16 + 5 + 1 bytes for command
            Array.Copy(command, 0, all, 0, 5);
            Array.Copy(data, 0, all, 5, 16);
            // A trailing Le of 0x00 lets the card return up to 256 bytes in a short APDU.
            all[all.Length - 1] = unchecked((byte)0x00);

            return sendCommand(all).getData();
        }

        public override byte[] internalAuthenticate(Algorithm signAlg, Algorithm hashAlg, byte privateKeyICC, byte[] data)
        {
            int lKeyID = privateKeyICC;
            byte[] command = {
			unchecked((byte)0x00),
			unchecked((byte)0x88),
			unchecked((byte)0x00),
			unchecked((byte)0x00),
			unchecked((byte)0x10)
		};// + 0x10 for 16 bytes data length

            if (data.Length != 16)
            {
                String s = "Invalid length";
                throw new java.lang.RuntimeException(s);

            }

            // No terminal public key is passed and the CDS authentication type is used; the APDU
            // that follows is identical to the other overload's.
            byte[] mseData = generateMseData(signAlg, hashAlg, null, (byte)lKeyID, AuthenticationType.AsymDeviceAuthCdsValue);
            mseSet(unchecked((byte)0x41), unchecked((byte)0xA4), mseData);


            byte[] all = new byte[22]; // 16 + 5 + 1 bytes for command
            Array.Copy(command, 0, all, 0, 5);
            Array.Copy(data, 0, all, 5, 16);
            all[all.Length - 1] = unchecked((byte)0x00);

            return sendCommand(all).getData();
        }


        public override void mse(byte keyID)
        {
            throw new UnsupportedVersionException();
        }

        public override byte[] sign(byte[] data, byte keyID)
        {
            throw new UnsupportedVersionException();
        }


        public override byte[] sign(Algorithm signAlg, Algorithm hashAlg, byte keyID, byte[] data)
        {
            int lKeyID = keyID;
            // Two TLVs: tag 0x80 holds the algorithm byte at index 2 and tag 0x84 holds the key
            // reference at index 5; both are filled in below.
            byte[] dataCls = {
			unchecked((byte)0x80),
			unchecked((byte)0x01),
			unchecked((byte)0x00),
			unchecked((byte)0x84),
			unchecked((byte)0x01),
			unchecked((byte)0x00)
		};
            int p12;
            // PKCS#1 v1.5 gives 0x82 and ignores hashAlg; PSS starts at 0x81 and must then have a
            // hash chosen.
            if (signAlg == Algorithm.Pkcs15Value)
            {
                p12 = 0x82;
            }
            else if (signAlg == Algorithm.PkcsPssValue)
            {
                p12 = 0x81;
            }
            else
            {
                String s = "Invalid parameter";
                throw new java.lang.RuntimeException(s);

            }

            if (signAlg == Algorithm.PkcsPssValue)
            {
                if (hashAlg == Algorithm.Sha1Value)
                {
                    // SHA-1 gives 0x81|0x08 = 0x89; the sbyte cast stores it as -119, and the byte
                    // cast when it is written back restores 0x89. SHA-256 gives 0x91 the same way.
                    p12 = (sbyte)(p12 | 0x08);
                }
                else if (hashAlg == Algorithm.Sha256Value)
                {
                    p12 = (sbyte)(p12 | 0x10);
                }
                else
                {
                    String s = "Invalid parameter";
                    throw new java.lang.RuntimeException(s);
                }
            }

            dataCls[2] = (byte)p12;
            dataCls[5] = (byte)Convert.ToChar(lKeyID);
            // P2 0xB6 sets the signature template; it has to come before the PSO call, which signs
            // with whatever environment is loaded.
            mseSet(unchecked((byte)0x41), unchecked((byte)0xB6), dataCls);

            return pso(pso_param.cds, data);

        }

        public override byte[] decrypt(Algorithm decAlg, Algorithm hashAlg, byte keyID, byte[] data)
        {

            int lKeyID = keyID;
            // Unlike sign, the key reference is written into index 5 here, when the array is
            // built.
            byte[] dataCls = {
			unchecked((byte)0x80),
			unchecked((byte)0x01),
			unchecked((byte)0x00),
			unchecked((byte)0x84),
			unchecked((byte)0x01),
			(byte)Convert.ToChar(Convert.ToInt32(lKeyID))
		};

            int p12;
            // OAEP starts at 0xC0 and needs a hash; PKCS#1 v1.5 gives 0xA0 and ignores hashAlg.
            if (decAlg == Algorithm.OaepValue)
            {
                p12 = 0xC0;
            }
            else if (decAlg == Algorithm.Pkcs15Value)
            {
                p12 = 0xA0;
            }
            else
            {
                String s = "Invalid parameter";
                throw new java.lang.RuntimeException(s);

            }

            if (decAlg == Algorithm.OaepValue)
            {
                if (hashAlg == Algorithm.Sha1Value)
                {
                    // SHA-1 gives 0xC4 and SHA-256 gives 0xC8; the sbyte round trip works as in
                    // sign.
                    p12 = (sbyte)(p12 | 0x04);
                }
                else if (hashAlg == Algorithm.Sha256Value)
                {
                    p12 = (sbyte)(p12 | 0x08);
                }
                else
                {
                    String s = "Invalid parameter";
                    throw new java.lang.RuntimeException(s);
                }
            }

            dataCls[2] = (byte)p12;
            // P2 0xB8 sets the decipherment template, loaded before the PSO decipher call.
            mseSet(unchecked((byte)0x41), unchecked((byte)0xB8), dataCls);

            return pso(pso_param.dec, data);
        }

        public override void verifyCertificate(Algorithm signAlg, Algorithm hashAlg, byte[] cvCert)
        {
            // A fixed one-byte key reference 0x01 goes straight to VerifyCertificate and is not
            // held to the 12-byte length the other overload requires.
            byte[] keyref = {
			unchecked((byte)0x01)
		}; //0x01
            VerifyCertificate(signAlg, hashAlg, keyref, cvCert);
        }

        public override void verifyCertificate(Algorithm signAlg, Algorithm hashAlg, byte[] keyref, byte[] cvCert)
        {
            // A key reference supplied by the caller must be exactly 12 bytes.
            if (keyref.Length != 12)
            {
                String s = "Invalid length";
                throw new java.lang.RuntimeException(s);
            }
            VerifyCertificate(signAlg, hashAlg, keyref, cvCert);
        }

        public override long[] getMechanisms()
        {
            // A new array of five fixed mechanism numbers is built on each call, so a caller that
            // changes it does not affect later calls.
            long[] mechs = {
			(long)13,
			(long)1,
			(long)9,
			(long)544,
			(long)592
		};
            return mechs;
        }

        public override void activateSecureMsgingDeviceAuth(byte[] KICC, byte[] RICC, byte[] KIFD, byte[] RIFD)
        {
            // Keys are derived before the flag is raised, so if derivation throws, the flag keeps
            // its previous value.
            this.generateSecureMessagingKey(KICC, RICC, KIFD, RIFD);
            this.isSecureMessagingActive = true;
        }

        public override void deactivateSecureMsging()
        {
            // The flag is lowered before the keys are wiped.
            this.isSecureMessagingActive = false;
            // Both key arrays are cleared in a loop bounded by K_SM_ENC's length, so K_SM_MAC must
            // be at least that long or indexing throws.
            for (int i = 0; i < K_SM_ENC.Length; i++)
            {
                K_SM_ENC[i] = 0;
                K_SM_MAC[i] = 0;

            }
            for (int i = 0; i < SSC.Length; i++)
            {

                SSC[i] = 0;

            }

        }



        /// <summary>
        /// Does nothing in this class, so no key-generating key is chosen here.
        /// </summary>
        protected internal override void decideSecureMessageKeyGeneratingKey()
        {
        }



        /// <summary>
        /// Only the four-argument derivation used by activateSecureMsgingDeviceAuth is implemented;
        /// the no-argument overload and the document-data overload below only throw.
        /// </summary>
        protected internal override void generateSecureMessagingKey()
        {
            throw new UnsupportedVersionException();
        }

        protected internal override void generateSecureMessagingKey(string documentNumber, string dateOfBirth, string expireDate)
        {
            throw new UnsupportedVersionException();
        }


    }
}
