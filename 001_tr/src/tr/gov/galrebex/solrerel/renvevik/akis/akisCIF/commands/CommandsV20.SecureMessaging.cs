/*
 * Wraps and unwraps smart-card APDUs for AES secure messaging. createEncryptedCommand turns a
 * plain command into one that carries an encrypted 87 data block, a 97 length block and an 8E
 * checksum block. createDecryptedCommand checks the card's reply and decrypts it. Both share the
 * static keys K_SM_ENC and K_SM_MAC and the counter SSC, and each call advances SSC once before
 * using it. Commands and responses must therefore be processed in the order they are exchanged, or
 * the counter values behind the IVs and checksums stop matching.
 */
using System;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands
{
    public partial class CommandsV20 : AbstractAkisCommands
    {
        /// <summary>
        /// These sizes fix the formats used below: 32-byte keys for AES-256, and a 16-byte SSC that
        /// is one AES block and seeds the response IV.
        /// </summary>
        static CommandsV20()
        {
            deletableKeyType = 0x00;
            undeletableKeyType = 0x01;
            K_SM_ENC = new byte[32];
            K_SM_MAC = new byte[32];
            SSC = new byte[16];
        }

        /// <exception cref="AkisException"></exception>
        protected internal override byte[] createEncryptedCommand(byte[] command)
        {
            int commandLen = command.Length;
            int datablock87Len = 0;
            int datablock97Len = 0;
            // Block 8E is always a tag, a length of 0x10 and a 16-byte checksum, 18 bytes in all.
            const int datablock8ELen = 0x12;


            byte[] datablock87 = null;
            byte[] datablock97 = null;
            if (commandLen > 5)
            {
                // command[4] is a single byte, so Le is 0..255; the thresholds test the padded
                // length, so the headers match createDataBlock87's BER length.
                int Le = (int)command[4];
                if (Le >= 240)
                { // Le: 3bytes  {0x00,xx,xx} 
                    datablock87Len = (16 - (Le % 16)) + Le + 5;
                }
                else if (Le >= 112)
                { // Le: 2byte 
                    datablock87Len = (16 - (Le % 16)) + Le + 4; // 87-Mode + Length of the encrypted data +  Padding Indicator Byte + encData
                }
                else
                { // Le:1byte
                    // Worked example: a byte-4 value of 20 pads to 32 (16 - 4 + 20), and the tag,
                    // length and padding-indicator bytes make 35. An exact multiple such as 32
                    // still gains a full 16-byte pad block, giving 48 + 3.
                    datablock87Len = (16 - (Le % 16)) + Le + 3;
                }
            }
            // 97 mode
            if (commandLen >= 5)
            {
                // Block 97 is added when the command is only the header plus one length byte, or
                // when it is header, Lc, Lc data bytes and a final Le byte. A command with data
                // but no trailing Le gets no 97 block.
                if (commandLen == 5 || commandLen == (int)command[4] + 6)
                {
                    datablock97Len = 0x03;
                }
            }
            int pos = 0;
            // A body of more than 255 bytes takes the extended form: Lc as 00 and two bytes, Le as
            // two bytes.
            int lcLen = datablock87Len + datablock97Len + datablock8ELen > 0xFF ? 3 : 1;
            // Total is 4 header bytes + Lc + body blocks + 18-byte checksum block + trailing Le.
            byte[] encCommand = new byte[4 + lcLen + datablock87Len + datablock97Len + datablock8ELen + (lcLen > 1 ? 2 : 1)];
            // Setting bits 0x0C in the class byte marks the APDU as secure messaging with the
            // header included in the checksum.
            encCommand[0] = (byte)((int)command[0] | 0x0C);
            pos++;
            Array.Copy(command, 1, encCommand, pos, 3);
            pos += 3;
            pos += lcLen;
            // SSC is advanced before any block is built, so every block made below sees the new
            // counter value.
            incrementSSC();
            if (datablock87Len > 0)
            {
                datablock87 = createDataBlock87(command);

                Array.Copy(datablock87, 0, encCommand, pos, datablock87Len);
                pos += datablock87Len;
            }

            if (datablock97Len > 0)
            {
                datablock97 = createDataBlock97(command);
                Array.Copy(datablock97, 0, encCommand, pos, datablock97Len);
                pos += datablock97Len;
            }

            byte[] header = new byte[4];
            Array.Copy(encCommand, 0, header, 0, 4);
            // The checksum input starts with the 4-byte protected header padded to one 16-byte
            // block. The 87 and 97 blocks are handed to createDataBlock8E separately.
            byte[] datablock87_97 = Crypto.padData(header, 16);

            if (datablock8ELen > 0)
            {
                byte[] datablock8E = createDataBlock8E(datablock87_97, datablock87, datablock97);
                Array.Copy(datablock8E, 0, encCommand, pos, datablock8ELen);
            }
            int encCommandBodyLen = datablock87Len + datablock97Len + datablock8ELen;
            // Lc is written last because it covers only the body blocks; in the extended form its
            // first byte stays 00.
            encCommand[3 + lcLen] = (byte)(encCommandBodyLen);
            if (lcLen > 1)
            {
                // Example: a 300-byte body puts 0x01 at index 5 and 0x2C at index 6. Index 4 stays
                // 00 from array creation.
                encCommand[5] = (byte)(encCommandBodyLen >> 8);
            }
            // In the extended form the earlier Le byte is never written and so stays 00 as well.
            encCommand[encCommand.Length - 1] = 0x00;

            return encCommand;
        }


        /// <exception cref="AkisException"></exception>
        protected internal override byte[] createDecryptedCommand(byte[] response)
        {
            int responseLength = response.Length;
            byte[] sw = new byte[0x02];
            byte[] mac = new byte[16];
            byte[] data = null;
            // These defaults fit a response with no 87 block: 99 02 SW1 SW2 at 0..3, then 8E 10
            // and the checksum from index 6.
            int swPos = 2;
            int macPos = 6;
            // The response is checked with the counter one past the value its command used.
            incrementSSC();

            // An 87 block is recognised only when it leads the response.
            if (responseLength > 16 && response[0] == (byte)0x87)
            {
                int length;
                int offset;
                if (response[1] == (byte)0x81)
                { // first byte 0x81, Le>127
                    // Example: 87 81 90 01... gives a block of 0x90 + 3 = 147 bytes and skips the
                    // tag, 81, length and padding indicator. By contrast, 87 21 01... gives 35
                    // bytes with 32 encrypted bytes from offset 3, which moves the 99 tag to index
                    // 35.
                    length = response[2] + 3;
                    offset = 0x04;
                }
                else
                { // No special first byte
                    length = response[1] + 2;
                    offset = 0x03;
                }
                swPos = swPos + length;
                macPos = macPos + length;
                byte[] encData = new byte[length - offset];
                Array.Copy(response, offset, encData, 0, length - offset);
                // The IV is SSC run through Crypto.aes under the encryption key, so it differs for
                // every exchange.
                byte[] iv = Crypto.aes(K_SM_ENC, SSC, true);
                byte[] decryptedData = Crypto.aesCBC(K_SM_ENC, iv, encData, false);
                data = Crypto.unPadData(decryptedData);
            }

            if (response[swPos - 2] == (byte)0x99)
            {
                Array.Copy(response, swPos, sw, 0, 2);
            }
            else
            {
                throw new java.lang.RuntimeException("Status Word is not found.");
            }

            if (response[macPos - 2] == (byte)0x8E)
            {
                Array.Copy(response, macPos, mac, 0, 16);
            }
            else
            {
                throw new java.lang.RuntimeException("Checksum datablock is not found.");
            }
            // The checksum covers SSC followed by every response byte except the last 20, which in
            // the expected layout are the 18-byte 8E block and two trailing status bytes. Without
            // an 87 block it covers SSC plus 99 02 SW1 SW2.
            byte[] macData = new byte[16 + response.Length - 16 - 4];
            Array.Copy(SSC, 0, macData, 0, 16);
            Array.Copy(response, 0, macData, 16, response.Length - 16 - 4);
            byte[] calculatedMac = Crypto.retailMacAes(macData, K_SM_MAC);
            // A mismatch in any of the 16 bytes rejects the whole response before anything is
            // returned.
            for (int i = 0; i < 16; i++)
            {
                if (calculatedMac[i] != mac[i])
                {
                    throw new java.lang.RuntimeException("Checksum is not valid.");
                }
            }
            byte[] retData;
            // The result is the unpadded plaintext followed by SW1 SW2, or only the two status
            // bytes when no 87 block was present.
            if (data != null)
            {
                retData = new byte[data.Length + 2];
                Array.Copy(data, 0, retData, 0, data.Length);
                Array.Copy(sw, 0, retData, data.Length, 2);
            }
            else
            {
                retData = new byte[2];
                Array.Copy(sw, 0, retData, 0, 2);
            }
            return retData;

        }
    }
}
