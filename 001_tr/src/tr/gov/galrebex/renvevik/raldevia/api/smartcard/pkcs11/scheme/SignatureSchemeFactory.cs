/*
 * Picks and builds a PKCS#11 signature scheme object from a signing algorithm name, using the
 * caller's key finder and mechanism list. getSignatureScheme tests the name against a fixed table
 * of strings, and the first test that matches chooses the scheme type. A static constructor fills
 * that table once before the class is first used, passing each entry through Unmask. A name that
 * matches no test, or a parameter spec of the wrong kind, ends in a SmartCardException.
 */
using System;
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme {
    public class SignatureSchemeFactory : java.lang.Object {
        
        /// <summary>
        /// Holds six lookup strings that getSignatureScheme indexes directly, so the order of
        /// entries set in the static constructor must stay in step with those indexes.
        /// </summary>
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static string[] Strings;
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Initialize() {
        }
        
        [IKVM.Attributes.ThrowsAttribute(new string[] {
                "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException",
                "sun.security.pkcs11.wrapper.PKCS11Exception"})]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme.ISignatureScheme getSignatureScheme(bool aIsSigning, string aSigningAlg, global::java.security.spec.AlgorithmParameterSpec aParamSpec, long[] aMechanisms, global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.keyfinder.KeyFinder aKeyFinder) {
            // The tests run in a fixed order and the first match wins. Entry 2 is built from the
            // first three characters of entry 1 with the same per-position masks, so it is a
            // prefix of entry 1. Any name that starts with entry 1 therefore also contains entry
            // 2, and the prefix test must come before the entry 2 test or it would never be
            // reached.
            if (global::java.lang.String.instancehelper_contains(aSigningAlg, global::java.lang.CharSequence.Cast(Strings[3]))) {
                // Shifting right by 3 turns the key length in bits into whole bytes, for example
                // 2048 becomes 256.
                int keyLengthInBytes = aKeyFinder.getKeyLenght() >> 3;
                return new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme.Iso9796_2_SC1(aSigningAlg, keyLengthInBytes);
            }
            else 
                if (global::java.lang.String.instancehelper_startsWith(aSigningAlg, Strings[1])) {
                    int keyLength = aKeyFinder.getKeyLenght();
                    global::java.security.spec.PSSParameterSpec pssParams;
                    // A null spec falls back to the library's default PSS parameters instead of
                    // being rejected.
                    if (aParamSpec == null) {
                        pssParams = global::java.security.spec.PSSParameterSpec.DEFAULT;
                    }
                    else 
                        if (aParamSpec is global::java.security.spec.PSSParameterSpec) {
                            pssParams = ((global::java.security.spec.PSSParameterSpec)aParamSpec);
                        }
                        else {
                            throw new SmartCardException(Strings[4]);
                        }
                    global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme.RSAPSS_SS sig = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme.RSAPSS_SS(pssParams, keyLength, aMechanisms);
                    // Only this branch calls init with the signing or verifying flag before
                    // returning. The other scheme types are returned as they are constructed.
                    sig.init(aIsSigning);
                    return sig;
                }
                else {
                    if (global::java.lang.String.instancehelper_contains(aSigningAlg, global::java.lang.CharSequence.Cast(Strings[2]))) {
                        return new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme.RsaSignatureScheme(aSigningAlg, aMechanisms);
                    }
                    else 
                        if (global::java.lang.String.instancehelper_contains(aSigningAlg, global::java.lang.CharSequence.Cast(Strings[0]))) {
                            return new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme.ECDSA_SS(aSigningAlg, aMechanisms);
                        }
                        else {
                            // This is reached only when the name matches none of the four tests.
                            throw new SmartCardException(Strings[5]);
                        }
                }
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SignatureSchemeFactory() {
        }
        
        /// <summary>
        /// Runs once before the first use of Strings, so getSignatureScheme always sees the filled
        /// table.
        /// </summary>
        static SignatureSchemeFactory() {
            string[] strings = new string[6];
            strings[0] = Unmask("H@<u=");
            strings[1] = Unmask("_P9v/^");
            strings[2] = Unmask("_P9");
            strings[3] = Unmask("DP7\u001FK45");
            strings[4] = Unmask("");
            strings[5] = Unmask("Lo\u001FI\u000Edw\u0010K\\dpXH\u0013y#\u000BS\u000C}l\nR\u0019i-");
            Strings = strings;
        }
        
        /// <summary>
        /// XORs each character with one of five masks chosen by index modulo 5, so index 5 reuses
        /// the mask of index 0. Running the same masks again restores the input. An empty input
        /// gives an empty result.
        /// </summary>
        private static string Unmask(string text) {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                int mask;
                switch (i % 5) {
                    case 0:
                        mask = 13;
                        break;
                    case 1:
                        mask = 3;
                        break;
                    case 2:
                        mask = 120;
                        break;
                    case 3:
                        mask = 38;
                        break;
                    default:
                        mask = 124;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            // Interning makes equal results share a single string instance.
            return string.Intern(new string(chars));
        }
    }
}
