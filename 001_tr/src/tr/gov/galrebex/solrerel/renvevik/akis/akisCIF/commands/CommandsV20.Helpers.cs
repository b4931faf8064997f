using System;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands
{
    /// <summary>
    /// The private helpers the other CommandsV20 pieces call. The secure-messaging blocks follow
    /// the CommandsV14 forms with AES (16-byte blocks, CBC IV = AES(K_SM_ENC, SSC) as in
    /// createDecryptedCommand); helpers whose content is lost throw UnsupportedVersionException.
    /// </summary>
    public partial class CommandsV20
    {
        /// <summary>Big-endian increment of the 16-byte counter with carry; all 0xFF wraps to zero.</summary>
        protected internal virtual void incrementSSC()
        {
            for (int i = SSC.Length - 1; i >= 0; i--)
            {
                if (SSC[i] != byte.MaxValue)
                {
                    SSC[i]++;
                    return;
                }
                SSC[i] = 0;
            }
        }

        /// <summary>
        /// Encrypts the command data (Lc bytes after the header) padded to 16 and prefixes tag 87,
        /// a BER length of ciphertext+1 and the padding indicator 01.
        /// </summary>
        protected internal virtual byte[] createDataBlock87(byte[] command)
        {
            byte[] plain = new byte[command[4]];
            Array.Copy(command, 5, plain, 0, plain.Length);
            byte[] iv = Crypto.aes(K_SM_ENC, SSC, true);
            byte[] enc = Crypto.aesCBC(K_SM_ENC, iv, Crypto.padData(plain, 16), true);
            byte[] berLen = Conversions.GetBerLen(enc.Length + 1);
            int headerLength = 2 + berLen.Length;
            byte[] block = new byte[enc.Length + headerLength];
            block[0] = 0x87;
            Array.Copy(berLen, 0, block, 1, berLen.Length);
            block[headerLength - 1] = 0x01;
            Array.Copy(enc, 0, block, headerLength, enc.Length);
            return block;
        }

        /// <summary>The expected-length block: 97 01 Le, Le being the last command byte.</summary>
        protected internal virtual byte[] createDataBlock97(byte[] command)
        {
            return new byte[] { 0x97, 0x01, command[command.Length - 1] };
        }

        /// <summary>
        /// The checksum over the counter, the padded header and the 87 and 97 blocks when present,
        /// wrapped as 8E with its length.
        /// </summary>
        protected internal virtual byte[] createDataBlock8E(byte[] paddedHeader, byte[] DOB87, byte[] DOB97)
        {
            int len = SSC.Length + paddedHeader.Length + (DOB87 == null ? 0 : DOB87.Length) + (DOB97 == null ? 0 : DOB97.Length);
            byte[] macData = new byte[len];
            int pos = 0;
            Array.Copy(SSC, 0, macData, pos, SSC.Length);
            pos += SSC.Length;
            Array.Copy(paddedHeader, 0, macData, pos, paddedHeader.Length);
            pos += paddedHeader.Length;
            if (DOB87 != null)
            {
                Array.Copy(DOB87, 0, macData, pos, DOB87.Length);
                pos += DOB87.Length;
            }
            if (DOB97 != null)
            {
                Array.Copy(DOB97, 0, macData, pos, DOB97.Length);
            }
            byte[] mac = Crypto.retailMacAes(macData, K_SM_MAC);
            byte[] block = new byte[mac.Length + 2];
            block[0] = 0x8E;
            block[1] = (byte)mac.Length;
            Array.Copy(mac, 0, block, 2, mac.Length);
            return block;
        }

        /// <summary>MANAGE SECURITY ENVIRONMENT SET: 00 22 P1 P2 Lc data.</summary>
        protected internal virtual void mseSet(byte p1, byte p2, byte[] data)
        {
            byte[] command = new byte[5 + data.Length];
            command[1] = 0x22;
            command[2] = p1;
            command[3] = p2;
            command[4] = (byte)data.Length;
            Array.Copy(data, 0, command, 5, data.Length);
            sendCommand(command);
        }

        /// <summary>lost in the first commit</summary>
        protected internal virtual void putDataSDO(byte[] sdo)
        {
            throw new UnsupportedVersionException();
        }

        /// <summary>lost in the first commit</summary>
        protected internal virtual byte[] getDataSDO(byte[] sdo)
        {
            throw new UnsupportedVersionException();
        }

        /// <summary>lost in the first commit</summary>
        protected internal virtual SDOHeader readHeader(byte id, byte type)
        {
            throw new UnsupportedVersionException();
        }

        /// <summary>lost in the first commit</summary>
        protected internal virtual byte[] exchangeChallengeWithP2(byte[] data, byte p2)
        {
            throw new UnsupportedVersionException();
        }

        /// <summary>lost in the first commit</summary>
        protected internal virtual LifeCycle getLifeCycle()
        {
            throw new UnsupportedVersionException();
        }

        /// <summary>lost in the first commit</summary>
        protected internal virtual byte[] getSerialByKartTest()
        {
            throw new UnsupportedVersionException();
        }

        /// <summary>lost in the first commit</summary>
        protected internal virtual void eraseBinaryFile(int start, int len, byte[] FID)
        {
            throw new UnsupportedVersionException();
        }

        /// <summary>lost in the first commit</summary>
        protected internal virtual void changePIN(byte pinNo, byte[] oldPIN, byte[] newPIN, bool isMF)
        {
            throw new UnsupportedVersionException();
        }

        /// <summary>lost in the first commit</summary>
        protected internal virtual void unlockPIN(byte pukNo, byte[] PUK, byte pinNo, byte[] newPIN, bool isMF)
        {
            throw new UnsupportedVersionException();
        }

        /// <summary>lost in the first commit</summary>
        protected internal virtual byte[] generateMseData(Algorithm signAlg, Algorithm hashAlg, byte[] publicKeyIFD, byte keyID, AuthenticationType type)
        {
            throw new UnsupportedVersionException();
        }

        /// <summary>lost in the first commit</summary>
        protected internal virtual void VerifyCertificate(Algorithm signAlg, Algorithm hashAlg, byte[] keyref, byte[] cvCert)
        {
            throw new UnsupportedVersionException();
        }

        /// <summary>lost in the first commit</summary>
        protected internal virtual void generateSecureMessagingKey(byte[] KICC, byte[] RICC, byte[] KIFD, byte[] RIFD)
        {
            throw new UnsupportedVersionException();
        }
    }
}
