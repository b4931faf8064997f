/*
 * Produces digital signatures by wrapping a java.security.Signature chosen by SignatureAlg, and
 * turns Java failures into CryptoException or CryptoRuntimeException using a message table built
 * when the class loads. Callers construct it, call init with a private key, feed data through
 * update, then call sign, which can also take the final data itself. The signed flag links sign
 * and reset: reset runs an extra sign only when the last step was not a successful sign, so
 * pending data is discarded. Algorithm parameters are stored, but init rejects any non-null value.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.security;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun {
    public class SUNSigner : Signer {
        private global::java.security.Signature signature;
        private SignatureAlg signatureAlg;
        private bool signed;
        private AlgorithmParams parameters;

        /// <summary>
        /// Message texts by position: 0 for update failures, 1 for sign, 2 for rejected parameters,
        /// 3 for key initialisation, 4 for reset and 5 for construction.
        /// </summary>
        private static readonly string[] Messages;

        static SUNSigner() {
            Messages = new string[] {
                Decode("2MEJ/\rKVW \u000BF\u0017V9\0ICFi\u0001ZEL;"),
                Decode("!ZEL;D[^D'\rFP\u0003-\u0005\\V\ri"),
                Decode("1FR[9\u0001KCF-DI[Di\u0014IEB$\u0017\u0008QL;D{bmi\u0014ZXU \0ME\u0003"),
                Decode("'IY\u0003'\u000B\\\u0017J'\r\\\u0017U,\u0016AQJ,\u0016"),
                Decode("!ZEL;DZRP,\u0010\\^M.D[^D'\u0001Z\u0017"),
                Decode("!ZEL;DAYJ=\rFP\u0003:\rOYB=\u0011ZR")
            };
        }

        /// <summary>
        /// Recovers each stored text by XORing every character with a key that cycles every five
        /// positions through 100, 40, 55, 35 and 73. For example, index 7 gives 7 % 5 = 2, which
        /// selects key 55. The result is interned.
        /// </summary>
        private static string Decode(string value) {
            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                int key;
                switch (i % 5) {
                    case 0:
                        key = 100;
                        break;
                    case 1:
                        key = 40;
                        break;
                    case 2:
                        key = 55;
                        break;
                    case 3:
                        key = 35;
                        break;
                    default:
                        key = 73;
                        break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Gives the Java form of a caught exception. Callers rethrow the original unchanged when
        /// this yields null.
        /// </summary>
        private static global::java.lang.Exception MapJavaException(Exception ex) {
            return ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
        }

        [Throws(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SUNSigner(SignatureAlg aSignatureAlg)
            : this(aSignatureAlg, (Provider)null) {
        }

        [Throws(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SUNSigner(SignatureAlg aSignatureAlg, Provider aProvider) {
            signatureAlg = aSignatureAlg;
            try {
                // With a provider, the instance comes from that provider and is kept unless
                // SUNWrapper.useFallback is set. With no provider, or when the fallback flag is
                // set, a default lookup by the same name replaces it. If the provider lookup
                // throws, control goes straight to the catch and the default lookup is skipped.
                if (aProvider != null) {
                    signature = global::java.security.Signature.getInstance(SUNProviderUtil.getSignatureName(aSignatureAlg), aProvider);
                    if (!SUNWrapper.useFallback) {
                        return;
                    }
                }
                signature = global::java.security.Signature.getInstance(SUNProviderUtil.getSignatureName(aSignatureAlg));
            } catch (Exception ex) {
                global::java.lang.Exception cause = MapJavaException(ex);
                if (cause == null) {
                    throw;
                }
                // A failure such as an unknown algorithm name surfaces as a CryptoException
                // carrying the construction message.
                throw new CryptoException(Messages[5], cause);
            }
        }

        [Throws(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void init(global::java.security.PrivateKey aPrivateKey, AlgorithmParams algorithmParams) {
            // Stored before the check. Because any non-null value is rejected, a successful init
            // always leaves this field null.
            parameters = algorithmParams;
            if (algorithmParams != null) {
                // The message names the runtime class of the rejected object.
                string str = new global::java.lang.StringBuilder().append(Messages[2]).append((object)global::java.lang.Object.instancehelper_getClass(algorithmParams)).toString();
                throw new ArgErrorException(str);
            }

            try {
                signature.initSign(aPrivateKey);
            } catch (Exception ex) {
                global::java.lang.Exception cause = MapJavaException(ex);
                if (cause == null) {
                    throw;
                }
                throw new CryptoException(Messages[3], cause);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void update(byte[] aData) {
            try {
                // Failures here, such as updating before init, raise the unchecked
                // CryptoRuntimeException rather than CryptoException.
                signature.update(aData);
            } catch (Exception ex) {
                global::java.lang.Exception cause = MapJavaException(ex);
                if (cause == null) {
                    throw;
                }
                throw new CryptoRuntimeException(Messages[0], cause);
            }
        }

        [Throws(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void init(global::java.security.PrivateKey aPrivateKey) {
            // Passing null parameters means this overload always passes the parameter check.
            init(aPrivateKey, (AlgorithmParams)null);
        }

        [Throws(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void reset() {
            try {
                // A Java sign call discards pending data and returns the object to its
                // post-initSign state. It is skipped after a successful sign, which has already
                // done this. Before init, this call fails and reset reports a CryptoException.
                if (!signed) {
                    signature.sign();
                }
            } catch (Exception ex) {
                global::java.lang.Exception cause = MapJavaException(ex);
                if (cause == null) {
                    throw;
                }
                throw new CryptoException(Messages[4], cause);
            }

            // Cleared so the next reset discards data again.
            signed = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void update(byte[] aData, int aOffset, int aLength) {
            try {
                signature.update(aData, aOffset, aLength);
            } catch (Exception ex) {
                global::java.lang.Exception cause = MapJavaException(ex);
                if (cause == null) {
                    throw;
                }
                throw new CryptoRuntimeException(Messages[0], cause);
            }
        }

        [Throws(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException"
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override byte[] sign(byte[] adata) {
            try {
                // A null adata signs only what update has already received. Non-null data is
                // appended first, and a failure there is reported with the sign message.
                if (adata != null) {
                    update(adata);
                }
            } catch (Exception ex) {
                global::java.lang.Exception cause = MapJavaException(ex);
                if (cause == null) {
                    throw;
                }
                throw new CryptoException(Messages[1], cause);
            }

            byte[] numArray;
            try {
                numArray = signature.sign();
                // Set only after sign returns, so a failed sign leaves the flag as it was and a
                // later reset still calls sign.
                signed = true;
            } catch (Exception ex) {
                global::java.lang.Exception cause = MapJavaException(ex);
                if (cause == null) {
                    throw;
                }
                throw new CryptoException(Messages[1], cause);
            }
            return numArray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override global::java.security.spec.AlgorithmParameterSpec getAlgorithmParameterSpec() {
            // RSA-PSS parameters are converted to a PSSParameterSpec. Any other value, including
            // the null left by a successful init, is returned as it is.
            if (parameters is RSAPSSParams) {
                RSAPSSParams rsapssParams = (RSAPSSParams)parameters;
                return rsapssParams.toPSSParameterSpec();
            }

            return parameters;
        }

        /// <summary>
        /// Returns the algorithm given at construction, whichever provider supplied the signature.
        /// </summary>
        public override SignatureAlg getSignatureAlgorithm() {
            return signatureAlg;
        }
    }
}
