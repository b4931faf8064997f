/*
 * Encrypts data with an RSA public key using GNU Crypto, padding it with either PKCS#1 v1.5 or
 * OAEP with MGF1. The constructor checks the padding, and init stores the public key, either given
 * directly or decoded from bytes. process only gathers input in a buffer. doFinal adds the last
 * chunk, pads the whole buffer and encrypts it as one RSA block. Calls must go constructor, init,
 * any number of process calls, then doFinal. doFinal drops the buffer, so reset is needed before a
 * second message.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu {
    using java.io;
    using java.math;
    using java.security;
    using java.security.interfaces;
    using global::gnu.crypto.sig.rsa;
    using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
    using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
    using tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;
    
    
    public class GNUAsymmetricEncryptor : Cipher {
        
        /// <summary>
        /// The padding held here is checked in the constructor and read again in doFinal to pick
        /// the encoder.
        /// </summary>
        private CipherAlg mCipherAlg;
        
        /// <summary>
        /// Holds all input until doFinal; it is null from doFinal until reset makes a new one.
        /// </summary>
        private ByteArrayOutputStream mBuffer;
        
        private RSAPublicKey mPublicKey;
        
        private AlgorithmParams mParams;
        
        /// <summary>
        /// Error texts picked by index: 0 by init, 1 and 2 by the constructor, 3 by doFinal.
        /// </summary>
        private static readonly string[] Messages;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"})]
        public override void init(Key aKey, AlgorithmParams aParams) {
            // Only the key's type is checked here; aParams is not read.
            if ((!(aKey is PublicKey))) {
                string exMessage = GNUAsymmetricEncryptor.Messages[0];
                throw new ArgErrorException(exMessage);
            }
            // A public key that is not an RSAPublicKey fails at this cast with a cast exception
            // rather than ArgErrorException.
            this.mPublicKey = ((RSAPublicKey)(aKey));
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"})]
        public GNUAsymmetricEncryptor(CipherAlg aCipherAlg) {
            this.mCipherAlg = aCipherAlg;
            Padding paddingType = this.mCipherAlg.getPadding();
            // PKCS1 is accepted as it is; any other padding must be OAEPPadding whose mask
            // generation function is MGF1.
            if ((paddingType != Padding.PKCS1)) {
                if (!(paddingType is OAEPPadding)) {
                    string exMessage = GNUAsymmetricEncryptor.Messages[2] + paddingType;
                    throw new ArgErrorException(exMessage);
                }
                OAEPPadding oaepPadding = ((OAEPPadding)(paddingType));
                MGF mgf = oaepPadding.getMaskGenerationFunction();
                if ((mgf != MGF.MGF1)) {
                    string exMessage = GNUAsymmetricEncryptor.Messages[1] + mgf;
                    throw new ArgErrorException(exMessage);
                }
            }
            this.mBuffer = new ByteArrayOutputStream();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"})]
        public override void init(byte[] aKey, AlgorithmParams aParams) {
            // The bytes are decoded as an RSA public key, which then passes the same checks as a
            // Key argument.
            this.init(((Key)(new GNUKeyFactory().decodePublicKey(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg.RSA, aKey))), aParams);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"})]
        public override void reset() {
            // A fresh buffer is needed because doFinal set the old one to null.
            this.mBuffer = new ByteArrayOutputStream();
            this.init(((Key)(this.mPublicKey)), this.mParams);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"})]
        public override byte[] process(byte[] aData) {
            try {
                // Input only piles up here, so this always returns null; an IOException is
                // printed, not thrown.
                this.mBuffer.write(aData);
            }
            catch (IOException ex) {
                ex.printStackTrace();
            }
            return null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"})]
        public override byte[] doFinal(byte[] aData) {
            try {
                this.mBuffer.write(aData);
                byte[] data4encrypt = this.mBuffer.toByteArray();
                // Any later process or doFinal call without reset meets a null buffer; in doFinal
                // that error is wrapped like any other failure.
                this.mBuffer = null;
                Padding paddingType = this.mCipherAlg.getPadding();
                if ((paddingType == Padding.PKCS1)) {
                    EME_PKCS1_V1_5 t = EME_PKCS1_V1_5.getInstance(((RSAKey)(this.mPublicKey)));
                    // The padded block is read as a BigInteger and raised to the public exponent
                    // modulo n. toByteArray gives two's-complement bytes, so the output can carry
                    // an extra leading zero byte or be shorter than the modulus.
                    BigInteger encrypted = RSA.encrypt(this.mPublicKey, new BigInteger(t.encode(data4encrypt)));
                    return encrypted.toByteArray();
                }
                if ((paddingType is OAEPPadding)) {
                    // Modulus length in whole bytes, rounded up: 2048 bits gives (2048+7)/8 = 256,
                    // and 2047 bits also gives 256.
                    int modSize = (((RSAKey)(this.mPublicKey)).getModulus().bitLength() + 7) / 8;
                    OAEPPadding oaepParam = ((OAEPPadding)(paddingType));
                    string hashName = CryptoNameResolver.GetDigestName(oaepParam.getDigestAlg());
                    // The OAEP encoder takes the digest name resolved from the padding and the
                    // modulus length in bytes.
                    EME_OAEP t = EME_OAEP.getInstance(hashName, modSize);
                    BigInteger encrypted = RSA.encrypt(this.mPublicKey, new BigInteger(t.encode(data4encrypt)));
                    return encrypted.toByteArray();
                }
            }
            catch (global::System.Exception ex) {
                // Any exception from buffering, encoding or encryption comes back as a
                // CryptoException that keeps the cause.
                string exMessage = GNUAsymmetricEncryptor.Messages[3];
                throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(exMessage, ex);
            }
            return new byte[0];
        }
        
        public override int getBlockSize() {
            // Reports 0, since input is not split into blocks and the whole message goes through
            // one RSA operation in doFinal.
            return 0;
        }
        
        public override bool isEncryptor() {
            return true;
        }
        
        public override CipherAlg getCipherAlgorithm() {
            return this.mCipherAlg;
        }
        
        static GNUAsymmetricEncryptor() {
            // The order of the entries must match the indexes used by init, the constructor and
            // doFinal.
            string[] messages = new string[] {
                    "mw͐Ω呇愔兤呿呵͸호͘慟ͧͷμ愊͜焗͐±会呵ͧ̓ͨ̀̆彐̊̑͜冂慤愷Ζ兔̑̌ͧ̇ͮꚮ́퀮쀮̂蜮兤兰快冠̝俚̜͡б̉感渁ͩͩννͭ̀̾ͦ͊͡͡͠扈⍶ͧ̚⍼́̾ʹ͸̈̂扉ͧ⍭̏块략큮ͬͬͰ̑ͤͩͬͩͥͯͭ̾͜͠͡扈⍻̌͜퀮ͬͰ̛앮퀮",
                    "passing null CipherParams not supported at this time",
                    "only MGF1 is supported as mask generation function,provided:",
                    "passing algorithm parameters:[{0}] not supported"};
            GNUAsymmetricEncryptor.Messages = messages;
        }
    }
}
