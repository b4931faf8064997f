/*
 * Derives a plain elliptic-curve Diffie-Hellman shared value: init stores the local ECDSA private
 * key, then calculateAgreement multiplies the peer's public point by that private scalar, with no
 * cofactor, and returns the affine x-coordinate.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Runtime;

namespace gnu.crypto.agreement
{
    public class ECDHAgreement : java.lang.Object, global::gnu.crypto.agreement.BaseAgreement
    {
        internal global::gnu.crypto.key.ecdsa.ECDSAPrivateKey PrivateKey;

        public static bool ToggleState;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ECDHAgreement()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.math.BigInteger calculateAgreement(java.security.Key pubKey)
        {
            global::gnu.crypto.key.ecdsa.ECDSAPublicKey ecdsaPublicKey = (global::gnu.crypto.key.ecdsa.ECDSAPublicKey)(object)pubKey;
            global::gnu.crypto.sig.ecdsa.ecmath.curve.ECGNUPoint eCGNUPoint = ecdsaPublicKey.getMQ().multiply(this.PrivateKey.getMD());
            java.math.BigInteger result = eCGNUPoint.getAffineX();
            return result;
        }

        public virtual void init(global::java.security.Key key)
        {
            // The cast is unchecked, so a key of another type throws here. Calling
            // calculateAgreement before init finds PrivateKey null.
            this.PrivateKey = (global::gnu.crypto.key.ecdsa.ECDSAPrivateKey)(object)key;
        }
    }
}
