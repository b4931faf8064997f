/*
 * Wraps an elliptic-curve key agreement from the GNU crypto library behind the KeyAgreement
 * interface. The constructor checks the requested algorithm, builds the agreement and derivation
 * function through CryptoNameResolver, and keeps the resulting ECKeyAgreement. init and
 * generateKey then pass their arguments straight to it. The static constructor rebuilds the
 * null-argument message once.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu
{
    public class GNUKeyAgreement : java.lang.Object, KeyAgreement
    {
        /// <summary>
        /// Inner agreement that every call is forwarded to; it is assigned only in the constructor.
        /// </summary>
        private KeyAgreement mKeyAgreement;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static string argErrorMessage;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Warmup()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
        public GNUKeyAgreement(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.KeyAgreementAlg aKeyAgreementAlg)
        {
            // A null algorithm is rejected first, so the getter calls below never run on null.
            if (aKeyAgreementAlg == null)
            {
                string s = argErrorMessage;
                throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.ArgErrorException(s);
            }
            // Only the pgp and pgo agreement kinds get past this check; any other value throws
            // UnknownElement with a GenelDil bundle message before anything is created.
            if (aKeyAgreementAlg.getAgreementAlg() != tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AgreementAlg.pgp
                && aKeyAgreementAlg.getAgreementAlg() != tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AgreementAlg.pgo)
            {
                string s = tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.opv;
                throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement(s);
            }
            global::gnu.crypto.agreement.BaseAgreement gnuKeyAgreementAlgorithm = CryptoNameResolver.CreateAgreement(aKeyAgreementAlg.getAgreementAlg());
            // The derivation function is chosen by the descriptor's own getDerivationFunctionAlg
            // value, independent of the agreement kind.
            global::gnu.crypto.derivationFunctions.DerivationFunction gnuDerivationFunction = CryptoNameResolver.CreateDerivationFunction(aKeyAgreementAlg.getDerivationFunctionAlg());
            if (aKeyAgreementAlg.getAgreementAlg() == tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AgreementAlg.pgp
                || aKeyAgreementAlg.getAgreementAlg() == tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AgreementAlg.pgo)
            {
                // One ECKeyAgreement class serves both accepted kinds; they differ only in the
                // agreement object passed in.
                this.mKeyAgreement = new global::gnu.crypto.sig.ecdsa.ECKeyAgreement(gnuKeyAgreementAlgorithm, gnuDerivationFunction);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
        public virtual void init(java.security.Key aKey, tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams aParams)
        {
            // Forwards the arguments unchanged; any CryptoException comes from the inner
            // agreement.
            this.mKeyAgreement.init(aKey, aParams);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
        public virtual javax.crypto.SecretKey generateKey(java.security.Key aKey, tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Algorithm aAlg)
        {
            // Returns whatever secret key the inner agreement derives from aKey for aAlg.
            return this.mKeyAgreement.generateKey(aKey, aAlg);
        }

        static GNUKeyAgreement()
        {
            string s = "\u007FX\0l\"FX\u001C@ ZI8A\"\u0014S\u000CA)";
            char[] array = global::java.lang.String.instancehelper_toCharArray(s);
            for (int i = 0; i < array.Length; i++)
            {
                int key;
                // The XOR key cycles with the index mod 5: position 0 uses 52, position 1 uses 61,
                // and position 5 uses 52 again.
                switch (i % 5)
                {
                    case 0:
                        key = 52;
                        break;
                    case 1:
                        key = 61;
                        break;
                    case 2:
                        key = 121;
                        break;
                    case 3:
                        key = 45;
                        break;
                    default:
                        key = 69;
                        break;
                }
                array[i] = (char)(array[i] ^ key);
            }
            // The rebuilt characters become an interned string held for the life of the type.
            argErrorMessage = global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(array));
        }
    }
}
