/*
 * Verifies signatures through a java.security.Signature that is looked up by the algorithm's name,
 * and wraps that object's failures in the crypto API's exception types. Callers construct it, call
 * init with a public key, feed data through update, then call verifySignature. After that, reset
 * readies the object for reuse. The mVerified flag links verifySignature and reset: it records
 * whether a verify call finished since the last reset, so reset knows whether the Signature may
 * still hold unconsumed input. Error messages come from a static table that Decode builds once,
 * when the class loads.
 */
using tr.gov.galrebex.renvevik.raldevia.api.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun
{
    public class SUNVerifier : java.lang.Object, Verifier
    {
        private java.security.Signature mSignature;
        /// <summary>
        /// True only after verifySignature returns without throwing, and false again after a
        /// successful reset.
        /// </summary>
        private bool mVerified;

        /// <summary>
        /// Index use by the methods below: 0 for update, 1 for construction, 2 for reset, 3 for key
        /// initialisation, and 4 as the prefix of the rejected-parameters message.
        /// </summary>
        private static readonly string[] Messages;

        static SUNVerifier()
        {
            string[] encoded = new string[5];
            encoded[0] = "\u0004 \"c!;&1~.=+p\u007F76$$og77\"e5";
            encoded[1] = "\u00177\"e5r,>c3;+7*4;\">k3'75";
            encoded[2] = "\u00177\"e5r75y\"&19d r35x.4,5xg";
            encoded[3] = "\u0011$>*)=1pc);1p|\" ,6c\" ";
            encoded[4] = "\u0007+5r77&$o#r$<mg\"$\"k*!e6e5r\u0016\u0005Dg\"7?|.6 \"*";

            string[] messages = new string[encoded.Length];
            for (int i = 0; i < encoded.Length; i++)
            {
                messages[i] = Decode(encoded[i]);
            }
            Messages = messages;
        }

        /// <summary>
        /// XORs each character with a mask picked by its index modulo 5, cycling through 82, 69,
        /// 80, 10 and 71. For example, index 7 gives 7 % 5 = 2, so the mask is 80. The output has
        /// the same length as the input.
        /// </summary>
        private static string Decode(string aValue)
        {
            char[] chars = aValue.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 82;
                        break;
                    case 1:
                        mask = 69;
                        break;
                    case 2:
                        mask = 80;
                        break;
                    case 3:
                        mask = 10;
                        break;
                    default:
                        mask = 71;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        public SUNVerifier(SignatureAlg aSignatureAlg)
            : this(aSignatureAlg, null)
        {
        }

        public SUNVerifier(SignatureAlg aSignatureAlg, java.security.Provider aProvider)
        {
            try
            {
                if (aProvider != null)
                {
                    // A lookup failure here also aborts construction; it does not fall through to
                    // the default lookup below.
                    this.mSignature = java.security.Signature.getInstance(SUNProviderUtil.getSignatureName(aSignatureAlg), aProvider);
                    // With useFallback set, the provider-specific instance is replaced by the
                    // default lookup on the next line. A null provider always takes that default
                    // path.
                    if (!SUNWrapper.useFallback)
                    {
                        return;
                    }
                }

                this.mSignature = java.security.Signature.getInstance(SUNProviderUtil.getSignatureName(aSignatureAlg));
            }
            catch (java.lang.Exception exception)
            {
                throw new CryptoException(Messages[1], exception);
            }
        }

        public virtual void init(java.security.PublicKey aPublicKey, AlgorithmParams aParams)
        {
            if (aParams != null)
            {
                // Every non-null parameter object is rejected, and the message names its runtime
                // class.
                string name = Messages[4] + java.lang.Object.instancehelper_getClass(aParams).toString();
                throw new ArgErrorException(name);
            }

            try
            {
                this.mSignature.initVerify(aPublicKey);
            }
            catch (java.lang.Exception exception)
            {
                throw new CryptoException(Messages[3], exception);
            }
        }

        public virtual void init(java.security.PublicKey aPublicKey)
        {
            this.init(aPublicKey, null);
        }

        public virtual void reset()
        {
            try
            {
                // Signature.verify resets the Signature's state whether or not it passes. When no
                // check ran since the last reset, this call discards the pending data, and any
                // failure other than a rejected or uninitialised check is wrapped as CryptoException.
                if (!this.mVerified)
                {
                    try
                    {
                        this.mSignature.verify(new byte[0]);
                    }
                    catch (java.security.SignatureException)
                    {
                    }
                }
            }
            catch (java.lang.Exception exception)
            {
                throw new CryptoException(Messages[2], exception);
            }
            // Not reached if reset throws, so mVerified keeps its old value in that case.
            this.mVerified = false;
        }

        public virtual void update(byte[] aData)
        {
            try
            {
                this.mSignature.update(aData);
            }
            catch (java.lang.Exception exception)
            {
                // Update failures surface as CryptoRuntimeException rather than the
                // CryptoException used by construction, init and reset.
                throw new CryptoRuntimeException(Messages[0], exception);
            }
        }

        public virtual void update(byte[] aData, int aOffset, int aLength)
        {
            try
            {
                this.mSignature.update(aData, aOffset, aLength);
            }
            catch (java.lang.Exception exception)
            {
                throw new CryptoRuntimeException(Messages[0], exception);
            }
        }

        public virtual bool verifySignature(byte[] aSignature)
        {
            try
            {
                bool result = this.mSignature.verify(aSignature);
                // Set only when verify returns, whether the result is true or false.
                this.mVerified = true;
                return result;
            }
            catch (java.lang.Exception exception)
            {
                // Any exception, including one from a Signature that was never initialised, yields
                // false instead of propagating, and mVerified is left unchanged.
                exception.printStackTrace();
                return false;
            }
        }
    }
}
