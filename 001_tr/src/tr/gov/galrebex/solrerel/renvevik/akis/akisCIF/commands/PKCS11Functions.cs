/*
 * Exposes the card through PKCS#11-style calls. Slots are numbered 1 to n over the terminals of
 * the default TerminalFactory. Opening a session builds a transmitter, gets a command set from
 * CIFFactory and selects the PKCS-15 application, and login, certificate reading and signing then
 * run through that command set. openSession must run before the other card calls, since card and
 * commands are set only there. serialCertID maps certificate serial numbers to their read order,
 * and serialKeyID maps key labels to the mechanism value whose signature verified.
 */
using java.io;
using java.lang;
using java.security;
using java.security.cert;
using java.util;
using javax.smartcardio;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions;
using Object = java.lang.Object;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands
{
    public class PKCS11Functions : Object
    {
        /// <summary>
        /// Serial of cert map
        /// </summary>
        protected internal Hashtable serialCertID;
        /// <summary>
        /// Filled by signAndCheck with the sign-extended mechanism value, so 0x80 is stored as
        /// -128.
        /// </summary>
        protected internal Hashtable serialKeyID;
        protected internal TerminalFactory terminalFact;
        protected internal AbstractAkisCommands commands;
        /// <summary>
        /// Null until openSession runs, so an earlier closeSession dereferences null.
        /// </summary>
        protected internal ICommandTransmitter card;


        /// <exception cref="CardException"></exception>
        /// <exception cref="AkisException"></exception>
        /// <exception cref="Exception"></exception>
        public virtual void openSession(ICommandTransmitter transmitter)
        {
            card = transmitter;
            commands = CIFFactory.getAkisCIFInstance(transmitter);
            commands.selectMF();
            try
            {
                // The DF name is the seven ASCII bytes of PKCS-15. An encoding failure is rethrown
                // as an unchecked RuntimeException.
                commands.selectDFByName(java.lang.String.instancehelper_getBytes("PKCS-15", "ASCII"));
            }
            catch (UnsupportedEncodingException ex)
            {
                throw new RuntimeException(ex);
            }
        }

        /// <summary>
        /// Checks the signature of given data.
        /// </summary>
        /// <returns>true if signature is true, false if signature is not true</returns>
        /// <exception cref="Exception"></exception>
        private bool checkSignature(byte[] signature,
            byte[] signedData,
            X509Certificate publicKey,
            string hashAlgo)
        {
            // Example: SHA-256 becomes SHA256withRSA. The certificate's public key then verifies
            // the card's signature over signedData.
            string signAlgo = hashAlgo.Replace("-", "") + "with" + "RSA";
            Signature sig = Signature.getInstance(signAlgo);
            sig.initVerify(publicKey);
            sig.update(signedData);
            return sig.verify(signature);
        }

        /// <exception cref="CertificateException"></exception>
        public PKCS11Functions()
        {
            terminalFact = TerminalFactory.getDefault();
            serialCertID = new Hashtable();
            serialKeyID = new Hashtable();
        }

        /// <summary>
        /// Returns list of slots that contain tokens
        /// </summary>
        /// <returns>slot list</returns>
        /// <exception cref="CardException"></exception>
        public virtual long[] getSlotList()
        {
            // Slot numbers are 1-based positions in the current terminal list, so three readers
            // give 1, 2, 3 and no reader gives an empty array.
            var size = terminalFact.terminals().list().size();
            var ret = new long[size];
            for (int i = 0; i < size; i++)
            {
                ret[i] = i + 1;
            }
            return ret;
        }

        /// <summary>
        /// Returns list of terminals
        /// </summary>
        /// <returns></returns>
        /// <exception cref="CardException"></exception>
        public virtual CardTerminal[] getTerminalList() =>
            (CardTerminal[])terminalFact.terminals().list().toArray(new CardTerminal[0]);


        /// <exception cref="CardException"></exception>
        /// <exception cref="AkisException"></exception>
        /// <exception cref="Exception"></exception>
        public virtual void openSession(long aSlot) =>
            openSession(new CommandTransmitterPCSC((CardTerminal)terminalFact.terminals().list().get((int)aSlot - 1), false));


        /// <summary>
        /// Closes the active session
        /// </summary>
        /// <exception cref="CardException"></exception>
        public virtual void closeSession() =>
            card.closeCardTerminal();

        /// <exception cref="CardException"></exception>
        /// <exception cref="UnsupportedVersionException"></exception>
        public virtual void login(string aPIN) =>
            commands.verify(java.lang.String.instancehelper_getBytes(aPIN), false);


        /// <summary>
        /// Reads all signature certificates
        /// </summary>
        /// <returns>all signature certificates</returns>
        /// <exception cref="CardException"></exception>
        /// <exception cref="CertificateException"></exception>
        public virtual List getSignatureCertificates()
        {
            // File IDs are read from 2F10 upward. The low byte is raised before each read, so even
            // a failed read moves on to the next file.
            byte[] file = { 0x2f, 0x0f };
            ArrayList list = new ArrayList();
            // iteration counts parsed certificates, not file IDs. If 2F10 and 2F11 are read, 2F12
            // fails and 2F13 is read, the number stored for 2F13 is 3.
            long iteration = 1;
            var retry = 0;
            while (true)
            {
                try
                {
                    file[1]++;
                    byte[] certData = commands.readFileBySelectingUnderActiveDF(file);
                    // A successful read resets the failure count, so the loop ends only after
                    // three failing IDs in a row.
                    retry = 0;
                    CertificateFactory cf = CertificateFactory.getInstance("X.509");
                    X509Certificate cert = (X509Certificate)cf.generateCertificate(new ByteArrayInputStream(certData));

                    // Only signature certificates are retrieved and address certificates are omitted.
                    if (cert.getKeyUsage()[0])
                    {
                        // Index 0 of getKeyUsage is the digitalSignature bit. The list holds the
                        // raw file bytes, not the parsed certificate.
                        list.add(certData);

                        /* Puts the sequence number of the certificate as an value to a map
                         * which contains the serial number of certificate as a key
                         */
                        serialCertID.put(Conversions.hexBytetoHexString(cert.getSerialNumber().toByteArray()), Integer.valueOf((int)iteration));
                    }
                    iteration++;
                }
                catch (AkisException e)
                {
                    // Only error code 27266 counts toward the stop condition. Any other card error
                    // ends the scan and discards the certificates gathered so far.
                    if (e.getErrorCode() == 27266)
                    {
                        retry++;
                        if (retry > 2)
                        {
                            break;
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            return list;
        }

        /// <exception cref="CardException"></exception>
        /// <exception cref="Exception"></exception>
        private byte[] signAndCheck(byte[] data,
            byte mechanism,
            byte[] signedData,
            string keyLabel,
            X509Certificate cert,
            string hashAlgo)
        {
            // The byte is sign-extended through sbyte, so 0x80 becomes -128 here and in
            // serialKeyID, while the cast back to byte sends the card the original 0x80.
            int _mechanism = (sbyte)mechanism;
            byte[] signature = commands.sign(data, (byte)_mechanism);
            // The key label is recorded only after the card's signature verifies against the
            // certificate.
            if (checkSignature(signature, signedData, cert, hashAlgo))
            {
                serialKeyID.put(keyLabel, Integer.valueOf(_mechanism));
                return signature;
            }
            // A failed check raises 25616, one of the three codes isKeyError reports as a key
            // error.
            throw new AkisException(25616L);
        }

        private bool isKeyError(CardException cardExp)
        {
            // Only AkisException carries an error code, so any other CardException is reported as
            // not a key error.
            if (cardExp is AkisException)
            {
                var errorCode = ((AkisException)cardExp).getErrorCode();
                if (errorCode == 25616L ||
                    errorCode == 25625L ||
                    errorCode == 27015L)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
