/*
 * Derives a cofactor elliptic-curve Diffie-Hellman shared value: init stores the local ECDSA
 * private key, then calculateAgreement multiplies the peer's public point by the cofactor times
 * that private scalar and returns the resulting point's affine x-coordinate.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Runtime;

namespace gnu.crypto.agreement
{
    public class ECCofactorDHAgreement : java.lang.Object, global::gnu.crypto.agreement.BaseAgreement
    {
        internal global::gnu.crypto.key.ecdsa.ECDSAPrivateKey PrivateKey;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ECCofactorDHAgreement()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.math.BigInteger calculateAgreement(java.security.Key pubKey)
        {
            global::gnu.crypto.key.ecdsa.ECDSAPublicKey ecdsaPublicKey = (global::gnu.crypto.key.ecdsa.ECDSAPublicKey)(object)pubKey;
            global::gnu.crypto.sig.ecdsa.ecmath.curve.ECDomainParameter mParameters = ecdsaPublicKey.getMParameters();
            // The cofactor is read from the peer key's domain parameters, not the private key's,
            // and is widened to long before wrapping.
            java.math.BigInteger val = java.math.BigInteger.valueOf((long)mParameters.getCofactor());
            // The scalar is the cofactor times the private value d; for example, cofactor 4 and d
            // = 7 multiply the peer point by 28 in one step.
            global::gnu.crypto.sig.ecdsa.ecmath.curve.ECGNUPoint eCGNUPoint = ecdsaPublicKey.getMQ().multiply(val.multiply(this.PrivateKey.getMD()));
            java.math.BigInteger result = eCGNUPoint.getAffineX();
            return result;
        }

        public virtual void init(global::java.security.Key privKey)
        {
            this.PrivateKey = (global::gnu.crypto.key.ecdsa.ECDSAPrivateKey)(object)privKey;
        }
    }
}
