using System;
using System.Collections.Generic;
using System.Linq;
using javax.smartcardio;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// AKIS APDU command sets over a PC/SC reader: the reader and card are the javax.smartcardio
    /// stand-in, whose answers each test sets; the commands go through the product's
    /// CommandTransmitterPCSC.
    /// </summary>
    public class SmartCardApduTests
    {
        private static readonly byte[] Atr = Hex("3BBA11008131FE4D55454B41452056312E30AE");

        private static byte[] Hex(string hex)
        {
            hex = hex.Replace(" ", "");
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }

        private static string HexOf(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }

        /// <summary>A card in a reader, answered by the given function, and the V1.0 command set on it.</summary>
        private static CommandsV10 Connect(Func<byte[], byte[]> answer, out SimulatedCard card)
        {
            card = new SimulatedCard(Atr);
            card.setResponder(answer);
            var reader = new SimulatedCardTerminal("Test Reader 0");
            reader.insertCard(card);
            SimulatedReaders.setTerminals(reader);
            var transmitter = new CommandTransmitterPCSC(reader, false);
            return new CommandsV10(transmitter, tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.Version.V10_RENVEVIK);
        }

        [Fact]
        public void SelectAndReadBinaryReadsTheFileInChunksOfTheLengthTheFciGives()
        {
            byte[] content = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
            CommandsV10 commands = Connect(apdu =>
            {
                if (apdu[1] == 0xA4)
                    return Hex("620B 8002012C 820101 83022F01 9000");
                int offset = (apdu[2] << 8) | apdu[3];
                int le = apdu[4] == 0 ? 256 : apdu[4];
                int n = Math.Min(le, content.Length - offset);
                return content.Skip(offset).Take(n).Concat(new byte[] { 0x90, 0x00 }).ToArray();
            }, out SimulatedCard card);

            byte[] file = commands.readFileBySelectingUnderActiveDF(new byte[] { 0x2F, 0x01 });

            Assert.Equal(content, file);
            Assert.Equal(new[] { "00A40200022F01", "00B00000FF", "00B000FF2D" }, card.getCommands().Select(HexOf).ToArray());
        }

        [Fact]
        public void SelectUnderMfParsesTheFileControlParameters()
        {
            CommandsV10 commands = Connect(apdu => Hex("620B 80020040 820138 83023D00 9000"), out SimulatedCard card);

            FCI fci = commands.selectFileUnderMF(new byte[] { 0x3D, 0x00 });

            Assert.Equal("00A40000023D00", HexOf(card.getCommands().Single()));
            Assert.Equal(0x40, fci.getFileLength());
            Assert.Equal(new byte[] { 0x3D, 0x00 }, fci.getFID());
        }

        [Fact]
        public void VerifyPinSendsTheDigitsAsValuesAndAWrongPinRaisesTheStatusWord()
        {
            CommandsV10 commands = Connect(apdu => Hex("63C2"), out SimulatedCard card);

            AkisException error = Assert.Throws<AkisException>(() => commands.verify(System.Text.Encoding.ASCII.GetBytes("1234"), false));

            Assert.Equal(0x63C2L, error.getErrorCode());
            Assert.Equal("002000800401020304", HexOf(card.getCommands().Single()));
        }

        [Fact]
        public void SignSetsTheKeyAndReturnsWhatTheComputeSignatureOperationAnswers()
        {
            byte[] signature = Enumerable.Range(1, 128).Select(i => (byte)i).ToArray();
            byte[] digestInfo = Hex("3021300906052B0E03021A05000414") .Concat(new byte[20]).ToArray();
            CommandsV10 commands = Connect(apdu => apdu[1] == 0x2A ? signature.Concat(new byte[] { 0x90, 0x00 }).ToArray() : Hex("9000"), out SimulatedCard card);

            byte[] result = commands.sign(digestInfo, 3);

            Assert.Equal(signature, result);
            IList<byte[]> sent = card.getCommands();
            Assert.Equal("0022C303", HexOf(sent[0]));
            Assert.Equal("002A9E9A23" + HexOf(digestInfo), HexOf(sent[1]));
        }
    }
}
