using System;
using System.Collections.Generic;
using System.Linq;
using javax.smartcardio;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.commands;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures;
using tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions;
using Xunit;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using sun.security.pkcs11.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.key;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme;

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
        public void ReadingAPublicKeyPartRaisesTheStatusWordTheCardAnswers()
        {
            CommandsV10 commands = Connect(apdu => Hex("6A88"), out SimulatedCard card);

            Assert.Equal(0x6A88L, Assert.Throws<AkisException>(() => commands.getModulus(1)).getErrorCode());
            Assert.Equal(0x6A88L, Assert.Throws<AkisException>(() => commands.getPublicExponent(1)).getErrorCode());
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

        [Fact]
        public void SecureMessagingEncryptsTheDataAndTheExpectedLengthOfAV10Command()
        {
            CommandsV10 commands = Connect(apdu => Hex("9000"), out SimulatedCard card);
            typeof(AbstractAkisCommands).GetField("isSecureMessagingActive", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(commands, true);
            var psoParam = (PSOParameters)typeof(AbstractAkisCommands).GetField("pso_param", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(commands);

            commands.pso(psoParam.hash, new byte[] { 1, 2, 3, 4 });

            // 00 2A 90 80 04 01020304 14 becomes 04 2A 90 80 08, one block under the (all-zero)
            // session key holding 86 04 and the data, then Le rounded up to whole blocks (24), and
            // a trailing 00.
            byte[] sent = card.getCommands().Single();
            Assert.Equal("042A908008", HexOf(sent.Take(5).ToArray()));
            Assert.Equal(14, sent.Length);
            var des = new Org.BouncyCastle.Crypto.Engines.DesEdeEngine();
            des.Init(false, new Org.BouncyCastle.Crypto.Parameters.KeyParameter(new byte[24]));
            var block = new byte[8];
            des.ProcessBlock(sent, 5, block, 0);
            Assert.Equal("8604010203041800", HexOf(block));
        }

        [Fact]
        public void ApduSmartCardOpensAVersion10CardAndReadsItsSerialFromTheSystemData()
        {
            byte[] system = Enumerable.Range(0, 77).Select(i => (byte)i).ToArray();
            var card = new SimulatedCard(Atr);
            card.setResponder(apdu => apdu[1] == 0xCA ? system.Concat(new byte[] { 0x90, 0x00 }).ToArray() : Hex("9000"));
            var reader = new SimulatedCardTerminal("Test Reader 0");
            reader.insertCard(card);
            var smartCard = new tr.gov.galrebex.renvevik.raldevia.api.smartcard.apdu.APDUSmartCard(new tr.gov.galrebex.renvevik.raldevia.api.smartcard.apdu.PCTerminalHandler());

            smartCard.openSession(reader);
            byte[] serial = smartCard.getSerial();

            // The factory picks the V1.0 set from the ATR (no secure messaging); the session
            // selects the MF and the application by name; the serial is system data 57-58, 61-66.
            Assert.Equal(new byte[] { 57, 58, 61, 62, 63, 64, 65, 66 }, serial);
            IList<byte[]> sent = card.getCommands();
            Assert.Equal(3, sent.Count);
            Assert.StartsWith("00A4000002", HexOf(sent[0]));
            Assert.StartsWith("00A40400", HexOf(sent[1]));
            Assert.Equal("00CA01064D", HexOf(sent[2]));
        }

        [Fact]
        public void ApduSmartCardLoginFailsOnAVerifyStatusThatIsNoPinStatus()
        {
            var card = new SimulatedCard(Atr);
            card.setResponder(apdu => apdu[1] == 0x20 ? Hex("6A80") : Hex("9000"));
            var reader = new SimulatedCardTerminal("Test Reader 0");
            reader.insertCard(card);
            var smartCard = new tr.gov.galrebex.renvevik.raldevia.api.smartcard.apdu.APDUSmartCard(new tr.gov.galrebex.renvevik.raldevia.api.smartcard.apdu.PCTerminalHandler());
            smartCard.openSession(reader);

            Assert.Throws<SmartCardException>(() => smartCard.login("1234"));
        }

        [Fact]
        public void ACardWithFewHistoricalBytesIsReportedAsUnrecognized()
        {
            var card = new SimulatedCard(Hex("3B021450"));
            var reader = new SimulatedCardTerminal("Test Reader 0");
            reader.insertCard(card);

            Assert.Throws<UnrecognizedCardException>(() => CIFFactory.getAkisCIFInstance(new CommandTransmitterPCSC(reader, false)));
        }

        /// <summary>The V1.4 command set on a card that answers 9000, with secure messaging on under keys made from the seed.</summary>
        private static CommandsV14 ConnectV14(byte seed, out SimulatedCard card)
        {
            card = new SimulatedCard(Atr);
            card.setResponder(apdu => Hex("9000"));
            var reader = new SimulatedCardTerminal("Test Reader 0");
            reader.insertCard(card);
            var commands = new CommandsV14(new CommandTransmitterPCSC(reader, false), tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.Version.V14_RENVEVIK_NXP);
            typeof(CommandsV14).GetMethod("generateBACKeys", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(commands, new object[] { Enumerable.Repeat(seed, 16).ToArray() });
            typeof(AbstractAkisCommands).GetField("isSecureMessagingActive", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(commands, true);
            return commands;
        }

        [Fact]
        public void V14SecureMessagingOfOneCardIsNotChangedByAnotherCardsSession()
        {
            Func<bool, string> wrappedGetChallenge = withOtherCard =>
            {
                CommandsV14 commands = ConnectV14(1, out SimulatedCard card);
                if (withOtherCard)
                    ConnectV14(2, out SimulatedCard other);
                commands.getChallenge(8);
                return HexOf(card.getCommands().Single());
            };

            // Same keys and counter, so the same MAC: the other session's keys and counter are its own.
            Assert.Equal(wrappedGetChallenge(false), wrappedGetChallenge(true));
        }

        /// <summary>The V2.0 command set on a card in a reader, answered by the given function.</summary>
        private static CommandsV20 ConnectV20(Func<byte[], byte[]> answer, out SimulatedCard card)
        {
            card = new SimulatedCard(Atr);
            card.setResponder(answer);
            var reader = new SimulatedCardTerminal("Test Reader 0");
            reader.insertCard(card);
            return new CommandsV20(new CommandTransmitterPCSC(reader, false), tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures.Version.V2_RENVEVIK_NXP);
        }

        [Fact]
        public void V20ReadsAndWritesAtOffsetsFrom0x8000WithTheOffsetTag()
        {
            CommandsV20 commands = ConnectV20(apdu => apdu[1] == 0xA4 ? Hex("620F 80029000 820101 83022F01 A1020000 9000")
                : apdu[1] == 0xB0 || apdu[1] == 0xB1 ? new byte[16].Concat(new byte[] { 0x90, 0x00 }).ToArray() : Hex("9000"), out SimulatedCard card);

            commands.selectEFUnderDF(new byte[] { 0x2F, 0x01 });
            Assert.Equal(16, commands.readBinaryFile(0x8800, 16).Length);
            commands.updateBinaryFile(new byte[] { 1, 2, 3, 4 }, 0x8800);

            // Plain READ/UPDATE BINARY would take the offset's high bit in P1 for a short file id.
            IList<byte[]> sent = card.getCommands();
            Assert.Equal("00B10000045402880010", HexOf(sent[1]));
            Assert.Equal("00D700000A540288005304" + "01020304", HexOf(sent[2]));
        }

        [Fact]
        public void V20RangedEraseFrom0x8000SendsBothOffsetTags()
        {
            CommandsV20 commands = ConnectV20(apdu => Hex("9000"), out SimulatedCard card);

            commands.eraseBinaryFile(0x8800, 0x10);

            Assert.Equal("000F000008540288005402881000", HexOf(card.getCommands().Single()));
        }

        [Fact]
        public void V20PutDataSendsDataOfMoreThan127Bytes()
        {
            byte[] data = Enumerable.Range(0, 200).Select(i => (byte)i).ToArray();
            CommandsV20 commands = ConnectV20(apdu => Hex("9000"), out SimulatedCard card);

            commands.putData(new BytePair(1, 9), data);

            Assert.Equal("00DA0109C8" + HexOf(data), HexOf(card.getCommands().Single()));
        }

        /// <summary>
        /// The update records of a 2048-bit key: after BF 90/A0, the key id and the record length,
        /// the 7F 48/7F 49 template's BER length must count the bytes that follow it.
        /// </summary>
        [Fact]
        public void RsaKeyUpdateRecordsOfA2048BitKeyDeclareTheirTemplateLength()
        {
            Func<int, byte, byte[]> part = (n, b) => Enumerable.Repeat(b, n).ToArray();
            var privateKey = new RSAKey(new SDOHeader(), part(128, 1), part(128, 2), part(128, 3), part(128, 4), part(128, 5), part(256, 6));
            var publicKey = new RSAKey(new SDOHeader(), part(256, 6), new byte[] { 1, 0, 1 });

            var records = new[] { 0x92, 0x93, 0x94, 0x95, 0x96, 0x81 }.Select(tag => privateKey.SDOUpdate(KeyType.PRIVATE_RSA, tag)).ToList();
            records.Add(publicKey.SDOUpdate(KeyType.PUBLIC_RSA, 0x81));

            foreach (byte[] record in records)
            {
                int pos = 3;
                pos += record[pos] < 0x80 ? 1 : 1 + (record[pos] & 0x7F);
                Assert.Equal(0x7F, record[pos]);
                pos += 2;
                int length = record[pos] < 0x80 ? record[pos] : record[pos] == 0x81 ? record[pos + 1] : (record[pos + 1] << 8) | record[pos + 2];
                pos += record[pos] < 0x80 ? 1 : 1 + (record[pos] & 0x7F);
                Assert.Equal(record.Length - pos, length);
            }
        }
    }

    /// <summary>The AKIS 1.0 PIN changer over the PC/SC stand-in: the APDUs it sends and how it reads the answers.</summary>
    public class AkisPinChangerTests
    {
        private static string HexOf(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }

        private static tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.AKIS10ParolDegistirici Changer(Func<byte[], byte[]> answer, out SimulatedCard card)
        {
            card = new SimulatedCard(new byte[] { 0x3B, 0x00 });
            card.setResponder(answer);
            var reader = new SimulatedCardTerminal("Test Reader 0");
            reader.insertCard(card);
            var changer = new tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.AKIS10ParolDegistirici();
            changer.init(new tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin.APDUPP(reader.connect("*"), "3D01", System.Text.Encoding.ASCII.GetBytes("9876")));
            return changer;
        }

        [Fact]
        public void PinChangeVerifiesTheSoPinThenWritesTheNewPinUnderTheDirectory()
        {
            var changer = Changer(apdu => new byte[] { 0x90, 0x00 }, out SimulatedCard card);

            changer.pinDegistir(System.Text.Encoding.ASCII.GetBytes("1234"));

            // SO PIN and new PIN go as digit values; the directory name (hex) is sent and its
            // second byte names the PIN; the new PIN goes twice, each with its length.
            Assert.Equal(new[] { "002000000409080706", "80090002", "8019053D023D01", "002402010A04010203040401020304" },
                card.getCommands().Select(HexOf).ToArray());
        }

        [Fact]
        public void AStatusWordOtherThan9000StopsThePinChange()
        {
            var changer = Changer(apdu => apdu[1] == 0x20 ? new byte[] { 0x63, 0xC1 } : new byte[] { 0x90, 0x00 }, out SimulatedCard card);

            Assert.ThrowsAny<tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException>(() => changer.pinDegistir(System.Text.Encoding.ASCII.GetBytes("1234")));
            Assert.Single(card.getCommands());
        }
    }

    /// <summary>
    /// A SoftHSM2 token with a test RSA key and certificate (made here with BouncyCastle), set up
    /// by softhsm/setup-token.sh. The card type's library name reaches SoftHSM's module through a
    /// link in a folder put on the library path.
    /// </summary>
    public sealed class SoftHsmToken : IDisposable
    {
        public const string TokenLabel = "SC-TEST";
        public const string SoPin = "87654321";
        public const string UserPin = "1234";
        public const string KeyLabel = "sign";

        public readonly string Dir;
        public readonly string LibDir;
        public readonly X509Certificate Certificate;

        public SoftHsmToken() : this(null)
        {
        }

        private SoftHsmToken(string unused, [System.Runtime.CompilerServices.CallerFilePath] string sourceFile = "")
        {
            // A SOFTHSM2_CONF set by the caller (.ci/run) names the folder, so the environment isn't changed while
            // other tests run (setenv beside a reading thread can crash the process).
            string presetConf = Environment.GetEnvironmentVariable("SOFTHSM2_CONF");
            Dir = presetConf != null ? Path.GetDirectoryName(presetConf) : Path.Combine(Path.GetTempPath(), "sc-softhsm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            LibDir = Path.Combine(Dir, "lib");

            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair keys = generator.GenerateKeyPair();
            var certGen = new X509V3CertificateGenerator();
            var name = new X509Name("CN=Smart Card Test Signer,O=Test");
            certGen.SetSerialNumber(new BigInteger("1234567890ABCDEF", 16));
            certGen.SetIssuerDN(name);
            certGen.SetSubjectDN(name);
            certGen.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            certGen.SetNotAfter(DateTime.UtcNow.AddDays(30));
            certGen.SetPublicKey(keys.Public);
            certGen.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.DigitalSignature | KeyUsage.NonRepudiation));
            Certificate = certGen.Generate(new Asn1SignatureFactory("SHA256WithRSA", keys.Private));

            string keyFile = Path.Combine(Dir, "key.der"), certFile = Path.Combine(Dir, "cert.der");
            File.WriteAllBytes(keyFile, PrivateKeyInfoFactory.CreatePrivateKeyInfo(keys.Private).GetDerEncoded());
            File.WriteAllBytes(certFile, Certificate.GetEncoded());

            // The script lives next to this source file (tests/Security.Tests/softhsm/).
            string script = Path.Combine(Path.GetDirectoryName(sourceFile), "softhsm", "setup-token.sh");
            var start = new ProcessStartInfo("/bin/sh", string.Join(" ", new[] { script, Dir, TokenLabel, SoPin, UserPin, keyFile, certFile, "01", KeyLabel }.Select(a => "'" + a + "'")))
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            using (Process p = Process.Start(start))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException("setup-token.sh failed: " + output);
            }
            if (presetConf == null)
            {
                Environment.SetEnvironmentVariable("SOFTHSM2_CONF", Path.Combine(Dir, "softhsm2.conf"));
                Environment.SetEnvironmentVariable("LD_LIBRARY_PATH", LibDir);
            }
        }

        /// <summary>
        /// A card type's PKCS#11 operations on this token (the module is the one the SAFENET
        /// card type's library name finds on the library path). PKCS11Ops cannot be made
        /// through its constructor here: the constructor and initialize() read the class's message
        /// table (digest name, factory names), which is lost. So the object is built without them
        /// and given what they would have set: the module that the card type's library name finds
        /// on the library path, the card type, a logger and the key-id digest.
        /// </summary>
        public T Ops<T>(CardType type) where T : PKCS11Ops
        {
            string module = Path.Combine(LibDir, java.lang.System.mapLibraryName(CardType.SAFENET.getLibName()));
            var ops = (T)FormatterServices.GetUninitializedObject(typeof(T));
            Set(ops, "Pkcs11", PKCS11.getInstance(module, null, null, false));
            Set(ops, "cardType", type);
            Set(ops, "logger", org.slf4j.LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<PKCS11Ops>.Value));
            Set(ops, "OZET_ALICI", java.security.MessageDigest.getInstance("SHA-1"));
            return ops;
        }

        private static void Set(object target, string field, object value)
        {
            typeof(PKCS11Ops).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        public void Dispose()
        {
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    public class SmartCardPkcs11Tests : IClassFixture<SoftHsmToken>
    {
        private readonly SoftHsmToken token;
        private readonly PKCS11Ops ops;

        public SmartCardPkcs11Tests(SoftHsmToken token)
        {
            this.token = token;
            ops = token.Ops<PKCS11Ops>(CardType.SAFENET);
        }

        private long TokenSlot()
        {
            foreach (long slot in ops.getTokenPresentSlotList())
            {
                if (new string(ops.getTokenInfo(slot).label).Trim() == SoftHsmToken.TokenLabel)
                    return slot;
            }
            throw new InvalidOperationException("test token not found");
        }

        private long LoggedInSession()
        {
            long session = ops.openSession(TokenSlot());
            ops.login(session, SoftHsmToken.UserPin);
            return session;
        }

        [Fact]
        public void SlotListNamesTheTokenInEachSlot()
        {
            java.util.List slots = ops.getTokenPresentSlotListWithDescription();

            var descriptions = Enumerable.Range(0, slots.size()).Select(i => (string)((tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair)slots.get(i)).second()).ToList();
            Assert.Contains(descriptions, d => d.EndsWith(" " + SoftHsmToken.TokenLabel) && d.Contains("SoftHSM"));
        }

        [Fact]
        public void LoginWithAWrongPinIsRefusedByTheToken()
        {
            long session = ops.openSession(TokenSlot());
            try
            {
                PKCS11Exception error = Assert.Throws<PKCS11Exception>(() => ops.login(session, "0000"));
                Assert.Equal(0xA0L, error.getErrorCode());
                Assert.Equal("CKR_PIN_INCORRECT", error.getMessage());
                ops.login(session, SoftHsmToken.UserPin);
                ops.logout(session);
            }
            finally
            {
                ops.closeSession(session);
            }
        }

        [Fact]
        public void TheSigningCertificateIsReadByItsLabel()
        {
            long session = LoggedInSession();
            try
            {
                java.util.List certificates = ops.readCertificate(session, SoftHsmToken.KeyLabel);

                Assert.Equal(1, certificates.size());
                Assert.Equal(token.Certificate.GetEncoded(), (byte[])certificates.get(0));
            }
            finally
            {
                ops.closeSession(session);
            }
        }

        [Fact]
        public void SignsRsaSha256WithTheKeyOfTheCertificateAndTheSignatureVerifies()
        {
            long slot = TokenSlot();
            long session = ops.openSession(slot);
            ops.login(session, SoftHsmToken.UserPin);
            try
            {
                byte[] data = System.Text.Encoding.UTF8.GetBytes("document to sign");
                var scheme = new RsaSignatureScheme(Algorithms.SIGNATURE_RSA_SHA256, ops.getMechanismList(slot));

                byte[] signature = ops.signDataWithCertSerialNo(session, token.Certificate.SerialNumber.ToByteArray(), scheme.getMechanism(), scheme.getSignatureInput(data));

                ISigner verifier = SignerUtilities.GetSigner("SHA256withRSA");
                verifier.Init(false, token.Certificate.GetPublicKey());
                verifier.BlockUpdate(data, 0, data.Length);
                Assert.True(verifier.VerifySignature(signature));
            }
            finally
            {
                ops.closeSession(session);
            }
        }

        /// <summary>
        /// PSS and OAEP parameters whose MGF1 digest differs from the message digest: the card
        /// mechanism names the generator of the MGF1 digest. (No MGF name is given: the schemes take MGF1.)
        /// </summary>
        [Fact]
        public void PssAndOaepMechanismsCarryTheMgf1DigestOfTheParameters()
        {
            var pss = new RSAPSS_SS(new java.security.spec.PSSParameterSpec("SHA-256", null, java.security.spec.MGF1ParameterSpec.SHA1, 32, 1), 2048, new[] { 13L });
            Assert.Equal(1L, ((CK_RSA_PKCS_PSS_PARAMS)pss.getMechanism().pParameter).mgf);
            var oaep = new RSAOAEP_ES(new javax.crypto.spec.OAEPParameterSpec("SHA-256", null, java.security.spec.MGF1ParameterSpec.SHA1, javax.crypto.spec.PSource.PSpecified.DEFAULT), 2048, new[] { 9L });
            Assert.Equal(1L, ((CK_RSA_PKCS_OAEP_PARAMS)oaep.getMechanism().pParameter).mgf);
        }

        /// <summary>
        /// An OAEP block (SHA-1, 1024-bit key) whose padding after the label hash holds 0x02 before
        /// the 0x01 separator is refused.
        /// </summary>
        [Fact]
        public void OaepDecodingRefusesAPaddingByteOtherThanZeroOrOne()
        {
            byte[] dataBlock = new byte[128 - 20 - 1];
            Array.Copy(DigestUtilities.CalculateDigest("SHA-1", new byte[0]), dataBlock, 20);
            dataBlock[dataBlock.Length - 5] = 2;
            dataBlock[dataBlock.Length - 3] = 1;
            byte[] seed = Enumerable.Range(1, 20).Select(i => (byte)i).ToArray();
            Func<byte[], int, byte[]> mgf = (input, length) =>
            {
                var generator = new Org.BouncyCastle.Crypto.Generators.Mgf1BytesGenerator(new Org.BouncyCastle.Crypto.Digests.Sha1Digest());
                generator.Init(new Org.BouncyCastle.Crypto.Parameters.MgfParameters(input));
                byte[] mask = new byte[length];
                generator.GenerateBytes(mask, 0, length);
                return mask;
            };
            byte[] maskedBlock = dataBlock.Zip(mgf(seed, dataBlock.Length), (a, b) => (byte)(a ^ b)).ToArray();
            byte[] maskedSeed = seed.Zip(mgf(maskedBlock, 20), (a, b) => (byte)(a ^ b)).ToArray();
            byte[] encoded = new byte[] { 0 }.Concat(maskedSeed).Concat(maskedBlock).ToArray();

            var oaep = new RSAOAEP_ES(new javax.crypto.spec.OAEPParameterSpec("SHA-1", null, null, null), 1024, new[] { 3L });
            Assert.Throws<SmartCardException>(() => oaep.decode(encoded));
        }

        /// <summary>
        /// Generation on an HSM card type: SAFENET's operations ask for X9.31 RSA key generation,
        /// which SoftHSM does not offer, while the HSM types use plain PKCS#1 generation.
        /// </summary>
        [Fact]
        public void GeneratesRsaAndEcKeyPairsAndASecretKeyOnTheToken()
        {
            PKCS11Ops ops = token.Ops<ATIKHSMOps>(CardType.ATIKHSM);
            long session = ops.openSession(TokenSlot());
            ops.login(session, SoftHsmToken.UserPin);
            try
            {
                ops.createKeyPair(session, "gen-rsa", new java.security.spec.RSAKeyGenParameterSpec(1024, java.security.spec.RSAKeyGenParameterSpec.F4), true, false);
                ops.createKeyPair(session, "gen-ec", new java.security.spec.ECGenParameterSpec("secp256r1"), true, false);
                ops.createSecretKey(session, new AESSecretKey("gen-aes", 16));

                var rsa = (java.security.spec.RSAPublicKeySpec)ops.readPublicKeySpec(session, "gen-rsa");
                Assert.Equal(1024, rsa.getModulus().bitLength());
                Assert.True(ops.isPrivateKeyExist(session, "gen-rsa"));
                var ec = (java.security.spec.ECPublicKeySpec)ops.readPublicKeySpec(session, "gen-ec");
                Assert.Equal(256, ec.getParams().getOrder().bitLength());
                Assert.True(ops.isObjectExist(session, "gen-aes"));
            }
            finally
            {
                ops.closeSession(session);
            }
        }

        /// <summary>
        /// A second key pair generated under a label that is already on the token: each key
        /// under the label carries, as CKA_ID, the digest of its own modulus or point.
        /// </summary>
        [Fact]
        public void KeyPairsGeneratedAgainUnderTheSameLabelEachGetTheirOwnId()
        {
            PKCS11Ops ops = token.Ops<ATIKHSMOps>(CardType.ATIKHSM);
            long session = ops.openSession(TokenSlot());
            ops.login(session, SoftHsmToken.UserPin);
            try
            {
                for (int i = 0; i < 2; i++)
                {
                    ops.createKeyPair(session, "regen-rsa", new java.security.spec.RSAKeyGenParameterSpec(1024, java.security.spec.RSAKeyGenParameterSpec.F4), true, false);
                    ops.createKeyPair(session, "regen-ec", new java.security.spec.ECGenParameterSpec("secp256r1"), true, false);
                }

                PKCS11 module = ops.getmPKCS11();
                var sha1 = System.Security.Cryptography.SHA1.Create();
                foreach (string label in new[] { "regen-rsa", "regen-ec" })
                {
                    var ids = new List<string>();
                    foreach (long handle in ops.objeAra(session, new[] { new CK_ATTRIBUTE(3L, label) }))
                    {
                        var template = new[] { new CK_ATTRIBUTE(258L), new CK_ATTRIBUTE(288L) };
                        if (label == "regen-ec")
                            template = new[] { new CK_ATTRIBUTE(258L) };
                        module.C_GetAttributeValue(session, handle, template);
                        byte[] id = (byte[])template[0].pValue ?? new byte[0];
                        Assert.Equal(20, id.Length);
                        if (label == "regen-rsa")
                            Assert.Equal(sha1.ComputeHash((byte[])template[1].pValue), id);
                        ids.Add(BitConverter.ToString(id));
                    }
                    // Two pairs, each with its own id on both of its keys.
                    Assert.Equal(4, ids.Count);
                    Assert.All(ids.GroupBy(id => id), g => Assert.Equal(2, g.Count()));
                }
            }
            finally
            {
                ops.closeSession(session);
            }
        }

        [Fact]
        public void ImportsRsaAndEcKeyPairsAndASecretKeyIntoTheToken()
        {
            long session = LoggedInSession();
            try
            {
                java.security.KeyPairGenerator rsaGenerator = java.security.KeyPairGenerator.getInstance("RSA");
                rsaGenerator.initialize(1024);
                java.security.KeyPair rsa = rsaGenerator.generateKeyPair();
                java.security.KeyPairGenerator ecGenerator = java.security.KeyPairGenerator.getInstance("EC");
                ecGenerator.initialize(new java.security.spec.ECGenParameterSpec("secp256r1"));
                java.security.KeyPair ec = ecGenerator.generateKeyPair();
                byte[] aesKey = Enumerable.Range(0, 16).Select(i => (byte)(i * 7)).ToArray();

                ops.importKeyPair(session, "imp-rsa", rsa, null, true, false);
                ops.importKeyPair(session, "imp-ec", ec, null, true, false);
                ops.importSecretKey(session, new AESSecretKey("imp-aes", aesKey));

                var rsaSpec = (java.security.spec.RSAPublicKeySpec)ops.readPublicKeySpec(session, "imp-rsa");
                Assert.True(rsaSpec.getModulus().equals(((java.security.interfaces.RSAPublicKey)rsa.getPublic()).getModulus()));
                Assert.True(ops.isPrivateKeyExist(session, "imp-rsa"));
                var ecSpec = (java.security.spec.ECPublicKeySpec)ops.readPublicKeySpec(session, "imp-ec");
                Assert.True(ecSpec.getW().getAffineX().equals(((java.security.interfaces.ECPublicKey)ec.getPublic()).getW().getAffineX()));
                Assert.True(ops.isObjectExist(session, "imp-aes"));
            }
            finally
            {
                ops.closeSession(session);
            }
        }

        [Fact]
        public void ChangingThePinMakesTheNewPinTheOneThatLogsIn()
        {
            long session = LoggedInSession();
            try
            {
                ops.changePassword(SoftHsmToken.UserPin, "5678", session);
                ops.logout(session);
                Assert.Equal(0xA0L, Assert.Throws<PKCS11Exception>(() => ops.login(session, SoftHsmToken.UserPin)).getErrorCode());
                ops.login(session, "5678");
                ops.changePassword("5678", SoftHsmToken.UserPin, session);
                ops.logout(session);
            }
            finally
            {
                ops.closeSession(session);
            }
        }
    }
}
