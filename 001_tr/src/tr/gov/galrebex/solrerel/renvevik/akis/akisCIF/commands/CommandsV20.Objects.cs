using System;
using System.Linq;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions;
using ikvm.extensions;
using javax.smartcardio;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands
{
    public partial class CommandsV20 : AbstractAkisCommands
    {
        /// <summary>
        /// Write given public key.
        /// Implements by Akis-V2.0
        /// </summary>
        /// <param name="publicKey"></param>
        /// <exception cref="UnsupportedVersionException"></exception>
        /// <exception cref="CardClientException"></exception>
        public override void writePublicKey(RSAKey publicKey)
        {
            // The header list goes out twice, first with false and then with true, and only then
            // are the components written. The card object has to exist before the SDOUpdate
            // writes.
            byte[] sdoParam = publicKey.CreateSDOHeaderList(KeyType.PublicRsaKey, false);
            putDataSDO(sdoParam);

            sdoParam = publicKey.CreateSDOHeaderList(KeyType.PublicRsaKey, true);
            putDataSDO(sdoParam);

            sdoParam = publicKey.SDOUpdate(KeyType.PublicRsaKey, 0x81);
            putDataSDO(sdoParam);

            sdoParam = publicKey.SDOUpdate(KeyType.PublicRsaKey, 0x82);
            putDataSDO(sdoParam);

            // CHR and CHA are optional. Each is written only when the key reports that it is
            // present.
            if (publicKey.isCHRExists())
            {
                sdoParam = publicKey.SDOUpdate(KeyType.PublicRsaKey, 0x20);
                putDataSDO(sdoParam);

            }
            if (publicKey.isCHAExists())
            {
                sdoParam = publicKey.SDOUpdate(KeyType.PublicRsaKey, 0x4C);
                putDataSDO(sdoParam);
            }
        }

        /// <summary>
        /// Write given private key.
        /// Implements by Akis-V2.0
        /// </summary>
        /// <param name="privateKey"></param>
        /// <exception cref="UnsupportedVersionException"></exception>
        /// <exception cref="CardClientException"></exception>
        public override void writePrivateKey(RSAKey privateKey)
        {
            // This follows the same order as the public key: both header list passes first, then
            // one SDOUpdate per component tag, ending with 0x81.
            byte[] sdoParam = privateKey.CreateSDOHeaderList(KeyType.PrivateRsaKey, false);
            putDataSDO(sdoParam);

            sdoParam = privateKey.CreateSDOHeaderList(KeyType.PrivateRsaKey, true);
            putDataSDO(sdoParam);

            sdoParam = privateKey.SDOUpdate(KeyType.PrivateRsaKey, 0x92);
            putDataSDO(sdoParam);

            sdoParam = privateKey.SDOUpdate(KeyType.PrivateRsaKey, 0x93);
            putDataSDO(sdoParam);

            sdoParam = privateKey.SDOUpdate(KeyType.PrivateRsaKey, 0x94);
            putDataSDO(sdoParam);

            sdoParam = privateKey.SDOUpdate(KeyType.PrivateRsaKey, 0x95);
            putDataSDO(sdoParam);

            sdoParam = privateKey.SDOUpdate(KeyType.PrivateRsaKey, 0x96);
            putDataSDO(sdoParam);

            sdoParam = privateKey.SDOUpdate(KeyType.PrivateRsaKey, 0x81);
            putDataSDO(sdoParam);
        }

        /// <summary>
        /// Write given symmetric key.
        /// Implements by Akis-V2.0
        /// </summary>
        /// <param name="symmetricKey"></param>
        /// <exception cref="UnsupportedVersionException"></exception>
        /// <exception cref="CardClientException"></exception>
        public override void writeSymmetricKey(SymmetricKey symmetricKey)
        {
            // The two header passes come first, then tag 0x91 is written before 0x90.
            byte[] b1 = symmetricKey.CreateSDOHeaderList(KeyType.SymmetricKey, false);
            putDataSDO(b1);

            b1 = symmetricKey.CreateSDOHeaderList(KeyType.SymmetricKey, true);
            putDataSDO(b1);

            b1 = symmetricKey.SDOUpdate(0x91);
            putDataSDO(b1);

            b1 = symmetricKey.SDOUpdate(0x90);
            putDataSDO(b1);
        }

        /// <summary>
        /// Writes given PIN. If PIN is does not exist, it is activated.
        /// Implements by Akis-V2.0
        /// </summary>
        /// <param name="pin"></param>
        /// <exception cref="UnsupportedVersionException"></exception>
        /// <exception cref="CardClientException"></exception>

        public override void writePIN(PIN pin)
        {
            // The header list is sent in both modes before the PIN value itself is written.
            byte[] sdoParam = pin.CreateSDOHeaderList(false);
            putDataSDO(sdoParam);

            sdoParam = pin.CreateSDOHeaderList(true);
            putDataSDO(sdoParam);

            sdoParam = pin.SDOUpdate();
            putDataSDO(sdoParam);
        }

        ///// <summary>
        ///// Reads public key specified with given keyID using {@link GetDataModes#akisObject} mode.
        ///// Implements by Akis-V2.0
        ///// </summary>
        ///// <param name="keyID"></param>
        ///// <returns></returns>
        ///// <exception cref="AkisException" />
        ///// <exception cref="UnsupportedVersionException" />
        ///// <exception cref="CardClientException" />
        public override RSAKey readPublicKey(byte keyID)
        {
            int keyIDInt = (int)keyID;

            byte[] headerParam = new byte[] { 0x4D, 0x06, unchecked((byte)0xBF), unchecked((byte)0xA0), unchecked((byte)keyIDInt), 0x02, unchecked((byte)0xA0), unchecked((byte)0x80) };


            // The same array is reused for two reads: index 9 starts as 0x81 and is switched to
            // 0x82 further down. Byte 1 of each request is the length of the bytes that follow it,
            // so 11 bytes in total gives 0x09. Byte 4 carries the key ID.
            byte[] modulus = new byte[] { 0x4D, 0x09, unchecked((byte)0xBF), unchecked((byte)0xA0), unchecked((byte)keyIDInt), 0x05, 0x7F, 0x49, 0x02, unchecked((byte)0x81), unchecked((byte)0x80) };
            // This array is 12 bytes long, so its length byte is 0x0A (10). Any added or removed
            // tag byte must change byte 1 to match.
            byte[] pubExp = new byte[] { 0x4D, 0x0A, unchecked((byte)0xBF), unchecked((byte)0xA0), unchecked((byte)keyIDInt), 0x06, 0x7F, 0x49, 0x03, 0x5F, 0x4C, unchecked((byte)0x80) };
            byte[] chrp = new byte[] { 0x4D, 0x0A, unchecked((byte)0xBF), unchecked((byte)0xA0), unchecked((byte)keyIDInt), 0x06, 0x7F, 0x49, 0x03, 0x5F, 0x20, unchecked((byte)0x80) };

            RSAKey rsaKey = new RSAKey();
            rsaKey.header.keyID = (byte)keyIDInt;

            // Each response is merged into the same RSAKey by CreateKeyFromSDO, one after another.
            // The header is read first, before any component data.
            byte[] tempData = getDataSDO(headerParam);
            rsaKey.CreateKeyFromSDO(tempData);

            tempData = getDataSDO(modulus);
            rsaKey.CreateKeyFromSDO(tempData);

            // This turns the first modulus request into the second one. It must stay after the
            // 0x81 read, or that read is lost and the 0x82 read runs twice.
            modulus[9] = 0x82;
            tempData = getDataSDO(modulus);
            rsaKey.CreateKeyFromSDO(tempData);

            tempData = getDataSDO(pubExp);
            rsaKey.CreateKeyFromSDO(tempData);

            tempData = getDataSDO(chrp);
            rsaKey.CreateKeyFromSDO(tempData);

            return rsaKey;
        }

        ///// <summary>
        ///// Reads private key specified with given keyID using
        ///// {@link GetDataModes#akisPrivateObject}
        ///// Implements by Akis-V2.0
        ///// </summary>
        ///// <param name="keyID"></param>
        ///// <returns></returns>
        ///// <exception cref="AkisException" />
        ///// <exception cref="UnsupportedVersionException" />
        ///// <exception cref="CardClientException" />
        public override RSAKey readPrivateKey(byte keyID)
        {
            int keyIDInt = (int)keyID;

            RSAKey rsaKey = new RSAKey();
            // Only the header is read back here; no key component data is requested.
            rsaKey.header = readHeader((byte)keyIDInt, 0x90);
            return rsaKey;
        }

        ///// <summary>
        ///// Reads symmetric key specified with given keyID using
        ///// {@link GetDataModes#akisPrivateObject}
        ///// Implements by Akis-V2.0
        ///// </summary>
        ///// <param name="keyID"></param>
        ///// <returns></returns>
        ///// <exception cref="AkisException" />
        ///// <exception cref="UnsupportedVersionException" />
        ///// <exception cref="CardClientException" />
        public override SymmetricKey readSymmetricKey(byte keyID)
        {
            int keyIDInt = (int)keyID;

            SymmetricKey symmetricKey = new SymmetricKey();
            symmetricKey.header = readHeader((byte)keyIDInt, 0x8A);
            return symmetricKey;


        }

        ///// <summary>
        ///// Reads PIN specified with given pinID using {@link GetDataModes#akisObject}.
        ///// Implements by Akis-V2.0
        ///// </summary>
        ///// <param name="pinID"></param>
        ///// <returns></returns>
        ///// <exception cref="AkisException" />
        ///// <exception cref="UnsupportedVersionException" />
        ///// <exception cref="CardClientException" />
        public override PIN readPIN(byte pinID)
        {

            int pinIDInt = (int)pinID;
            byte[] pinLSDO = new byte[] { 0x4D, 0x0A, unchecked((byte)0xBF), unchecked((byte)0x81), unchecked((byte)pinIDInt), 0x06, 0x7F, 0x41, unchecked((byte)0x80),
                unchecked((byte)0x80), unchecked((byte)0x81), unchecked((byte)0x80) };

            PIN pin = new PIN();
            // The PIN header is read with 0x81 first. The LSDO response is then merged into the
            // same PIN object.
            pin.header = readHeader((byte)pinIDInt, 0x81);


            byte[] pinByte = getDataSDO(pinLSDO);
            pin.CreateKeyFromSDO(pinByte);

            return pin;
        }

        ///// <summary>
        ///// Deactivate object.
        ///// Implements by Akis-V2.0
        ///// </summary>
        ///// <param name="keyType"></param>
        ///// <param name="keyID"></param>
        ///// <exception cref="AkisException" />
        ///// <exception cref="CardClientException" />
        public override void deactivateObject(int keyType, byte keyID)
        {

            int keyIDInt = (int)keyID;

            // This returns normally only when queryObject reports the object present. In every
            // other case it throws.
            if (queryObject(keyType, (byte)keyIDInt))
            {
                return;
            }
            else
            {
                throw new Exception("Object is not present.");
            }
        }

        ///// <summary>
        ///// Generates key pair within the card.
        ///// Implements by Akis-V2.0
        ///// </summary>
        ///// <param name="modLen"></param>
        ///// <param name="pubExp"></param>
        ///// <param name="arrRec"></param>
        ///// <param name="keyID"></param>
        ///// <returns></returns>
        ///// <exception cref="AkisException" />
        ///// <exception cref="CardClientException" />
        public override RSAKey genKeyPair(int modLen, byte[] pubExp, ARR arrRec,
            byte keyID)
        {

            int keyIDInt = (int)keyID;

            // The rebuilt object is put together in this 512-byte buffer. The 3 prefix bytes, the
            // BER length and the response data must all fit inside it.
            byte[] receiveTemp = new byte[512];
            byte[] modulus2 = new byte[modLen];
            // One half-length buffer is passed as all five private-key components. Only their
            // sizes matter here, because the card generates the real values.
            byte[] prime = new byte[modLen / 2];
            // This is an APDU with CLA, INS, P1 and P2, then Lc = 0x05 for the five data bytes.
            // The key ID is the last data byte, followed by Le = 0x00.
            byte[] genKeyPairCommand = new byte[] {  0x00, (byte)0x47,
												   0x00, 0x00, 0x05, 0x4D, 0x03,
												   unchecked((byte)0xA0), unchecked((byte)0x90),  unchecked((byte)keyIDInt), 0x00 };

            SDOHeader header = new SDOHeader((byte)keyIDInt, null, 0, 0, 0, 0, arrRec, null, null);
            RSAKey publicKey = new RSAKey(header, modulus2, pubExp);
            RSAKey privateKey = new RSAKey(header, prime, prime, prime, prime, prime, modulus2);

            // The public and private objects are created, and the 0x82 public part is written with
            // placeholder contents, before the generate command is sent. The key pair is generated
            // into these objects.
            byte[] sdoRSAPData = publicKey.CreateSDOHeaderList(KeyType.PublicRsaKey, false);
            putDataSDO(sdoRSAPData);

            sdoRSAPData = publicKey.CreateSDOHeaderList(KeyType.PublicRsaKey, true);
            putDataSDO(sdoRSAPData);

            sdoRSAPData = publicKey.SDOUpdate(KeyType.PublicRsaKey, 0x82);
            putDataSDO(sdoRSAPData);

            sdoRSAPData = privateKey.CreateSDOHeaderList(KeyType.PrivateRsaKey, false);
            putDataSDO(sdoRSAPData);

            sdoRSAPData = privateKey.CreateSDOHeaderList(KeyType.PrivateRsaKey, true);
            putDataSDO(sdoRSAPData);

            ResponseAPDU responseAPDU = sendCommand(genKeyPairCommand);
            // The card returns only the component data. The code rebuilds a 7F 49 object around
            // it: tag, key ID, BER length, then the data. This lets CreateKeyFromSDO parse it like
            // a read response.
            byte[] pubLen = Conversions.GetBerLen(responseAPDU.getData().Length);

            int i = 0;
            receiveTemp[i++] = (byte)0x7F;
            receiveTemp[i++] = (byte)0x49;
            receiveTemp[i++] = (byte)keyIDInt;

            Array.Copy(pubLen, 0, receiveTemp, i, pubLen.Length);
            i += pubLen.Length;
            Array.Copy(responseAPDU.getData(), 0, receiveTemp, i, responseAPDU.getData().Length);
            i += responseAPDU.getData().Length;

            byte[] modByte = new byte[i];
            Array.Copy(receiveTemp, 0, modByte, 0, i);

            publicKey.CreateKeyFromSDO(modByte);

            return publicKey;
        }

        ///// <summary>
        ///// Activates IDF by given PUK or SUK.
        ///// Implements by Akis-V2.0
        ///// </summary>
        ///// <param name="data"></param>
        ///// <exception cref="AkisException" />
        ///// <exception cref="CardClientException" />
        public override void activate(byte[] data)
        {
            exchangeChallenge(data);
        }

        ///// <summary>
        ///// Activates IDF by given PUK or SUK.
        ///// Implements by Akis-V2.0
        ///// </summary>
        ///// <param name="data"></param>
        ///// <param name="type"></param>
        ///// <exception cref="AkisException" />
        ///// <exception cref="CardClientException" />
        public override void activate(byte[] data, ActivationType type)
        {
            int p2 = 0;
            // P2 is 0x01 only for GemConstant. Every other activation type sends P2 = 0x00.
            if (ActivationType.GemConstant == type)
            {
                p2 = 0x01;
            }
            exchangeChallengeWithP2(data, (byte)p2);
        }

        ///// <summary>
        ///// Verifies initialization (INIT) key.
        ///// Implements by Akis-V2.0
        ///// </summary>
        ///// <param name="initKey"></param>
        ///// <exception cref="AkisException" />
        ///// <exception cref="CardClientException" />
        public override void verifyInit(byte[] initKey)
        {
            // The command is 5 header bytes, then exactly 16 key bytes, then a trailing Le byte: 5
            // + 16 + 1 = 22. initKey must hold at least 16 bytes or Array.Copy throws. Any bytes
            // beyond 16 are ignored.
            byte[] commandResData = new byte[22];
            byte[] header = new byte[] { (byte)0x80, 0x02, (byte)0xFF, (byte)0xFF, 0x10 };
            Array.Copy(header, 0, commandResData, 0, header.Length);
            Array.Copy(initKey, 0, commandResData, header.Length, 0x10);

            commandResData[21] = 0x00;
            sendCommand(commandResData);
        }

        ///// <summary>
        ///// Verifies personalization (PERSO) key.
        ///// Implements by Akis-V2.0
        ///// </summary>
        ///// <param name="persoKey"></param>
        ///// <exception cref="AkisException" />
        ///// <exception cref="CardClientException" />
        public override void verifyPerso(byte[] persoKey)
        {
            // This has the same 22-byte layout as verifyInit, with a different INS byte. persoKey
            // must hold at least 16 bytes.
            byte[] commandResData = new byte[22];
            byte[] header = new byte[] { (byte)0x80, 0x08, (byte)0xFF, (byte)0xFF, 0x10 };
            Array.Copy(header, 0, commandResData, 0, header.Length);
            Array.Copy(persoKey, 0, commandResData, header.Length, 0x10);

            commandResData[21] = 0x00;
            sendCommand(commandResData);
        }

        ///***
        //* Writes data to card.
        //*
        //* @param params BytePair struct
        //* @param data
        //* @throws CardClientException
        //*/
        public override void putData(BytePair @params, byte[] data)
        {
            // Null parameters and empty data are both rejected before any APDU is built.
            if (@params == null || data == null || data.Length == 0)
            {
                throw new Exception("Invalid input parameter");
            }

            // The command is 4 header bytes, 1 Lc byte and the data. For example, 10 bytes of data
            // give a 15-byte command.
            byte[] commandResData = new byte[5 + data.Length];
            byte[] header = new byte[] { 0x00, unchecked((byte)0xDA), unchecked((byte)@params.getp1()), unchecked((byte)@params.getp2()) };
            Array.Copy(header, 0, commandResData, 0, header.Length);
            String len = data.Length.ToString();
            // Lc is built from the data length through a decimal string and an unsigned byte. Any
            // length above 255 makes Convert.ToByte throw an OverflowException, so data must be 1
            // to 255 bytes.
            commandResData[4] = Convert.ToByte(len);
            Array.Copy(data, 0, commandResData, 5, data.Length);
            sendCommand(commandResData);
        }

        ///// <summary>
        ///// Gets IDF serial value from the card in BASE64 encoded string form.
        ///// Implements by Akis-V2.0
        ///// </summary>
        ///// <returns></returns>
        ///// <exception cref="AkisException" />
        ///// <exception cref="CardClientException" />
        public override byte[] getSerial()
        {
            // During the activation life cycle the serial comes from getSerialByKartTest. In every
            // other life cycle it comes from the serialNumber GetData mode.
            if (LifeCycle.ActivationCycle.Equals(getLifeCycle()))
            {
                return getSerialByKartTest();
            }
            else
            {
                return getData(unchecked((byte)GetDataModes.serialNumber));
            }
        }

        ///// <summary>
        ///// Gets IDF serial value from the card in BASE64 encoded string form in
        ///// activation.
        ///// Implements by Akis-V2.0
        ///// </summary>
        ///// <returns></returns>
        ///// <exception cref="AkisException" />
        ///// <exception cref="CardClientException" />
        public override byte[] getSerialForActivation()
        {
            return getSerialByKartTest();
        }

        protected internal override byte[] getSerialGetData()
        {
            return getData(unchecked((byte)GetDataModes.serialNumber));
        }

        ///// <summary>
        ///// Gets IDF serial value from the card in BASE64 encoded string form in
        ///// activation.
        ///// Implements by Akis-V2.0
        ///// </summary>
        ///// <returns></returns>
        ///// <exception cref="AkisException" />
        ///// <exception cref="CardClientException" />
        protected internal override byte[] getSerialGetDataForActivation()
        {
            if (LifeCycle.ActivationCycle.Equals(getLifeCycle()))
            {
                return getSerialByKartTest();
            }
            else
            {
                return getData(unchecked((byte)GetDataModes.serialNumber));
            }
        }

        ///// <summary>
        ///// Gets remaining memory size within the card.
        ///// Implements by Akis-V2.0
        ///// </summary>
        ///// <returns></returns>
        ///// <exception cref="AkisException" />
        ///// <exception cref="CardClientException" />
        public override int getEmptyMemory()
        {
            byte[] dataRead = getData(unchecked((byte)GetDataModes.memory));

            // Free memory is taken from bytes 4 to 6, so a shorter response cannot be read and is
            // rejected.
            if (dataRead.Length < 7)
            {
                throw new Exception("Phase can not be recognized. " + "Returned data is not in expected length.");
            }

            // The three bytes form a big-endian 24-bit value. For example, 0x01, 0x00, 0x00 gives
            // 65536, and 0x00, 0x12, 0x34 gives 4660.
            int emptyMemory = 0xff & unchecked((byte)dataRead[4]);
            emptyMemory <<= 8;
            emptyMemory += 0xff & unchecked((byte)dataRead[5]);
            emptyMemory <<= 8;
            emptyMemory += 0xff & unchecked((byte)dataRead[6]);

            return emptyMemory;
        }

        ///// <summary>
        ///// Gets File Identifier (FID) value of DF which is specified with AID.
        ///// Implements by Akis-V2.0
        ///// </summary>
        ///// <param name="AID"></param>
        ///// <returns></returns>
        ///// <exception cref = "AkisException" />
        ///// <exception cref = "CardClientException" />
        public override byte[] getFID(byte[] AID)
        {
            // The MF is selected first, so selecting the DF by AID starts from the root.
            selectMF();
            FCI fci = selectDFByName(AID);

            // Tag 0x83 in the FCI holds the file identifier. If it is absent, this throws instead
            // of returning null.
            byte[] fid = fci.getTagValue(unchecked((byte)0x83));
            if (fid != null)
            {
                return fid;
            }
            else
            {
                throw new Exception("FID cannot be read parsed from returned FCI.");
            }
        }

        ///// <summary>
        ///// Formats card.
        ///// </summary>
        ///// <param name="encrypted_ba"></param>
        ///// <param name="toInitialization"></param>
        ///// <exception cref="AkisException" />
        ///// <exception cref="UnsupportedVersionException" />
        ///// <exception cref="CardClientException" />
        public override void format(byte[] encrypted_ba, bool toInitialization)
        {
            throw new UnsupportedVersionException();
        }

        ///**
        // * Formats card.
        // *
        // * @param arrMF
        // * @throws UnsupportedVersionException
        // * @throws CardClientException
        // */
        public override void format(byte[] arrMF)
        { 
                // The command has 5 header bytes and Lc = 0x18 (24), which matches the 24 data
                // bytes after it, 29 bytes in total. Indices 21-22 and 26-27 are overwritten with
                // the first two bytes of arrMF, so arrMF needs at least two bytes.
                byte[] commandResData = new byte[] {unchecked((byte)0x80), 0x40, 0x00, 0x00, 0x18, 0x62, 0x16, unchecked((byte)0x82), 0x01, 0x38, unchecked((byte)0x83), 0x02, 0x3F,
                        0x00, unchecked((byte)0x8A), 0x01, 0x05, unchecked((byte)0xA1), 0x0A, unchecked((byte)0xCB), 0x03, 0x2F, 0x00, 0x01, unchecked((byte)0xCC), 0x03,
                        0x2F, 0x00, 0x01};

                commandResData[21] = unchecked((byte)(sbyte)arrMF[0]);
                commandResData[22] = unchecked((byte)(sbyte)arrMF[1]);
                commandResData[26] = unchecked((byte)(sbyte)arrMF[0]);
                commandResData[27] = unchecked((byte)(sbyte)arrMF[1]);

                sendCommand(commandResData);

        }

        ///// <summary>
        ///// Formats card.
        ///// </summary>
        ///// <param name="arrMF"></param>
        ///// <param name="recordNo"></param>
        ///// <exception cref="AkisException" />
        ///// <exception cref="UnsupportedVersionException" />
        ///// <exception cref="CardClientException" />
        public override void format(byte[] arrMF, byte recordNo)
        {
            int recordNoInt = (int)recordNo;
            byte[] commandResData = new byte[] { unchecked((byte)0x80), 0x40, 0x00, 0x00, 0x18, 0x62, 0x16, unchecked((byte)0x82), 0x01, 0x38, unchecked((byte)0x83), 0x02, 0x3F,
                        0x00, unchecked((byte)0x8A), 0x01, 0x05, unchecked((byte)0xA1), 0x0A, unchecked((byte)0xCB), 0x03, 0x2F, 0x00, 0x01, unchecked((byte)0xCC), 0x03,
                        0x2F, 0x00, 0x01};

            // The two-byte arrMF value goes into two places, at 21-22 and 26-27. Each copy is
            // followed by the record number, at 23 and 28, so both places always carry the same
            // reference.
            commandResData[21] = unchecked((byte)(sbyte)arrMF[0]);
            commandResData[22] = unchecked((byte)(sbyte)arrMF[1]);
            commandResData[23] = unchecked((byte)recordNoInt);
            commandResData[26] = unchecked((byte)(sbyte)arrMF[0]);
            commandResData[27] = unchecked((byte)(sbyte)arrMF[1]);
            commandResData[28] = unchecked((byte)recordNoInt);

            sendCommand(commandResData);
        }
    }
}
