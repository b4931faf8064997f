/*
 * Builds the input an RSA key on a PKCS#11 token signs under the PSS scheme. The constructor
 * stores the PSS parameters, modulus size and the token's mechanism list, then calls
 * initParameters to fix the digest, MGF digest and salt length. getSignatureInput asks
 * getMechanism which mechanism to use. If mechanism 13 is supported, it returns only the message
 * digest and lets the token do the padding. Otherwise it falls back to mechanism 3 and has
 * encodeMessage build the whole padded block in software. The static constructor fills the MGF
 * name and the exception texts through decode.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme
{
    public class RSAPSS_SS : java.lang.Object, ISignatureScheme
    {
        /// <summary>
        /// RSA modulus length in bits; encodeMessage works with one bit less (emBits) so the
        /// encoded value stays below the modulus.
        /// </summary>
        private int modBits;
        private java.security.spec.PSSParameterSpec parameters;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string mgfName;
        private string digestAlgorithm;
        /// <summary>
        /// Digest used inside MGF1, which can differ from digestAlgorithm; it falls back to SHA-1
        /// when the parameters give no MGF settings.
        /// </summary>
        private string mgfDigestAlgorithm;
        private string mgfAlgorithm;
        private int saltLength;
        private int trailerField;
        private bool isSigning;
        /// <summary>
        /// Mechanism codes the token reports; getMechanism checks for 13 before 3.
        /// </summary>
        private long[] supportedMechanisms;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] messages;

        static RSAPSS_SS()
        {
            mgfName = decode("\\;,S@d9'YWj<'");
            string[] texts = new string[7];
            texts[0] = decode("\u0011;<0(`9-MYw.9&+U");
            texts[1] = decode("A<*CVn5<Y^` <Y\u0013j#<C\u0013d5>XAl-4V@lw");
            texts[2] = decode("`7:XWl7>\u0017Vw+6E");
            texts[3] = decode("A<*CVn5<Y^` <Y\u0013l4#V_d48\u0017Ri>6EZq48DZ?\u000B\nvcV\n");
            texts[4] = decode("U\n\n\u0017Zvy7XG%*,GCj+-RW+");
            texts[5] = decode("H\u001E\u001F\u0017Ri>6EZq48DZ%65VAd2yDRa<:R\u0013H\u001E\u001F\u0006\u0013a<*CVn5<Y^`2-RWl+");
            texts[6] = decode("H\u001E\u001F\u0017Zf07\u0017@d=<TV%\u0014\u001Eq\u0002U8+V^`-<E`u<:\u0017W`*-RXi<7ZVn-<SZw");
            messages = texts;
        }

        /// <summary>
        /// XORs each character with a key picked from a five-step cycle by index % 5, so applying
        /// it twice returns the input, and then interns the result.
        /// </summary>
        private static string decode(string text)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int key;
                switch (index % 5)
                {
                    case 0:
                        key = 5;
                        break;
                    case 1:
                        key = 89;
                        break;
                    case 2:
                        key = 89;
                        break;
                    case 3:
                        key = 55;
                        break;
                    default:
                        key = 51;
                        break;
                }
                chars[index] = (char)(chars[index] ^ key);
            }
            return string.Intern(new string(chars));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
        private void initParameters()
        {
            string digestAlg = parameters.getDigestAlgorithm();
            // A null digest name falls back to the SHA-1 constant.
            digestAlgorithm = (digestAlg != null) ? digestAlg : tr.gov.galrebex.renvevik.raldevia.api.common.crypto.Algorithms.DIGEST_SHA1;
            string mgfAlg = parameters.getMGFAlgorithm();
            // The name is compared ignoring case, and a null name is accepted and treated as
            // mgfName.
            if (mgfAlg != null && !java.lang.String.instancehelper_equalsIgnoreCase(mgfAlg, mgfName))
            {
                throw new SmartCardException(messages[5]);
            }
            mgfAlgorithm = mgfName;
            java.security.spec.AlgorithmParameterSpec mgfParameters = parameters.getMGFParameters();
            // No MGF parameters means SHA-1, an MGF1ParameterSpec gives its own digest, and any
            // other spec type is rejected.
            if (mgfParameters == null)
            {
                mgfDigestAlgorithm = tr.gov.galrebex.renvevik.raldevia.api.common.crypto.Algorithms.DIGEST_SHA1;
            }
            else if (mgfParameters is java.security.spec.MGF1ParameterSpec)
            {
                mgfDigestAlgorithm = ((java.security.spec.MGF1ParameterSpec)mgfParameters).getDigestAlgorithm();
            }
            else
            {
                throw new SmartCardException(messages[6]);
            }
            saltLength = parameters.getSaltLength();
            trailerField = parameters.getTrailerField();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
        public virtual sun.security.pkcs11.wrapper.CK_MECHANISM getMechanism()
        {
            sun.security.pkcs11.wrapper.CK_MECHANISM mechanism = new sun.security.pkcs11.wrapper.CK_MECHANISM();
            // The preferred path takes parameters: the PKCS#11 hash constant, an MGF code derived
            // from the MGF digest's hash constant, and the salt length.
            if (SmartOpCommon._in(13L, supportedMechanisms))
            {
                mechanism.mechanism = 13L;
                sun.security.pkcs11.wrapper.CK_RSA_PKCS_PSS_PARAMS pssParams = new sun.security.pkcs11.wrapper.CK_RSA_PKCS_PSS_PARAMS();
                string digestAlg = parameters.getDigestAlgorithm();
                try
                {
                    pssParams.hashAlg = tr.gov.galrebex.renvevik.raldevia.api.smartcard.util.ConstantsUtil.convertHashAlgToPKCS11Constant(digestAlg);
                    pssParams.mgf = tr.gov.galrebex.renvevik.raldevia.api.smartcard.util.ConstantsUtil.getMGFAlgorithm(tr.gov.galrebex.renvevik.raldevia.api.smartcard.util.ConstantsUtil.convertHashAlgToPKCS11Constant(mgfDigestAlgorithm));
                }
                catch (tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException ex)
                {
                    throw new SmartCardException(ex);
                }
                pssParams.sLen = (long)parameters.getSaltLength();
                mechanism.pParameter = pssParams;
                return mechanism;
            }
            // The fallback mechanism carries no parameters, because encodeMessage has already done
            // the PSS padding before signing.
            if (SmartOpCommon._in(3L, supportedMechanisms))
            {
                mechanism.mechanism = 3L;
                return mechanism;
            }
            // Reached when neither mechanism is in the list.
            throw new SmartCardException(messages[4]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
        private byte[] encodeMessage(byte[] message)
        {
            // Example: modBits 2048 with a 32-byte hash and 32-byte salt gives emBits 2047, which
            // passes the check 2047 >= 521, emLength (2047+7)/8 = 256, and dbLength 223.
            int emBits = modBits - 1;
            int hashLength = tr.gov.galrebex.renvevik.raldevia.api.common.crypto.Algorithms.getLengthofDigestAlg(digestAlgorithm);
            if (emBits < 8 * hashLength + 8 * saltLength + 9)
            {
                throw new java.lang.IllegalArgumentException(messages[2]);
            }
            int emLength = (emBits + 7) / 8;
            // The byte-level check comes after the bit-level one. Each failure has its own
            // exception type.
            if (emLength < hashLength + saltLength + 2)
            {
                throw new SmartCardException(messages[2]);
            }
            java.security.MessageDigest messageDigest;
            try
            {
                messageDigest = java.security.MessageDigest.getInstance(digestAlgorithm);
            }
            catch (java.security.NoSuchAlgorithmException ex)
            {
                throw new SmartCardException(messages[1], ex);
            }
            byte[] messageHash = messageDigest.digest(message);
            java.security.SecureRandom random = new java.security.SecureRandom();
            byte[] salt = new byte[saltLength];
            random.nextBytes(salt);
            // M' is eight zero bytes, then the message hash, then the salt. A new array starts
            // zeroed, so the first eight bytes need no explicit fill.
            byte[] messagePrime = new byte[hashLength + saltLength + 8];
            ByteCodeHelper.arraycopy_primitive_1(messageHash, 0, messagePrime, 8, hashLength);
            ByteCodeHelper.arraycopy_primitive_1(salt, 0, messagePrime, hashLength + 8, saltLength);
            // The digest object is reset before reuse so no state carries over between the three
            // digests.
            messageDigest.reset();
            byte[] hash = messageDigest.digest(messagePrime);
            // DB is zero padding, then a 0x01 separator, then the salt. In the example the
            // separator sits at index 190 and the salt fills indexes 191 to 222.
            int dbLength = emLength - hashLength - 1;
            byte[] db = new byte[dbLength];
            db[dbLength - saltLength - 1] = 1;
            ByteCodeHelper.arraycopy_primitive_1(salt, 0, db, dbLength - saltLength, saltLength);
            messageDigest.reset();
            byte[] maskedDb;
            try
            {
                // A new digest instance is created only when the MGF digest differs; otherwise the
                // reset message digest is reused for MGF1.
                if (!java.lang.String.instancehelper_equals(digestAlgorithm, mgfDigestAlgorithm))
                {
                    messageDigest = java.security.MessageDigest.getInstance(mgfDigestAlgorithm);
                }
                MGF1 mgf = new MGF1(messageDigest);
                maskedDb = mgf.generateMask(hash, dbLength);
                for (int index = 0; index < dbLength; index++)
                {
                    maskedDb[index] = (byte)(db[index] ^ maskedDb[index]);
                }
            }
            catch (System.Exception exception)
            {
                // A mapped Java exception is wrapped with messages[0]; if mapping yields null, the
                // original exception is rethrown unchanged.
                java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(exception, ByteCodeHelper.MapFlags.None);
                if (mapped == null)
                {
                    throw;
                }
                throw new SmartCardException(messages[0], mapped);
            }
            // Clears the top 8*emLength - emBits bits of the first byte. In the example that is
            // one bit, masking with 0x7F.
            maskedDb[0] = (byte)(maskedDb[0] & (0xFF >> (8 * emLength - emBits)));
            byte[] encoded = new byte[emLength];
            // Layout is masked DB, then the M' hash, then one trailer byte. In the example these
            // fill indexes 0 to 222, 223 to 254, and 255.
            ByteCodeHelper.arraycopy_primitive_1(maskedDb, 0, encoded, 0, maskedDb.Length);
            ByteCodeHelper.arraycopy_primitive_1(hash, 0, encoded, maskedDb.Length, hash.Length);
            // Fixed PSS trailer byte 0xBC.
            encoded[emLength - 1] = (byte)188;
            return encoded;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
        public RSAPSS_SS(java.security.spec.PSSParameterSpec aParams, int aModBits, long[] aSupportedMechanisms)
        {
            parameters = null;
            modBits = aModBits;
            parameters = aParams;
            supportedMechanisms = aSupportedMechanisms;
            // Must run after parameters is assigned, since it reads from it, and it throws for an
            // unsupported MGF name or spec type.
            initParameters();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "sun.security.pkcs11.wrapper.PKCS11Exception" })]
        public virtual byte[] getSignatureInput(byte[] aTobeSigned)
        {
            // The mechanism is chosen again on every call, using the same order of preference as
            // getMechanism.
            sun.security.pkcs11.wrapper.CK_MECHANISM mechanism = getMechanism();
            if (mechanism.mechanism == 13L)
            {
                try
                {
                    // The digest name is read straight from the parameters here, not from the
                    // defaulted digestAlgorithm field.
                    string digestAlg = parameters.getDigestAlgorithm();
                    java.security.MessageDigest instance = java.security.MessageDigest.getInstance(digestAlg);
                    return instance.digest(aTobeSigned);
                }
                catch (java.security.NoSuchAlgorithmException ex)
                {
                    throw new SmartCardException(ex);
                }
            }
            if (mechanism.mechanism == 3L)
            {
                return encodeMessage(aTobeSigned);
            }
            throw new SmartCardException(messages[3]);
        }

        public virtual void init(bool aIsSigning)
        {
            isSigning = aIsSigning;
        }
    }
}
