/*
 * Imports a certificate and its private key onto a token, and wraps vendor library calls for
 * password, PIN, token format and container selection. importCertificateAndKey takes sign and
 * encrypt flags from the certificate's key usage, sends RSA CRT or EC keys to ImportRsaPrivateKey
 * or CreateEcKeyObjects, and then creates the certificate object from the card template. The
 * vendor-call methods share the raldeviaPkcs11 field, which is created from the card type's
 * library name on first use. A nonzero return code raises PKCS11Exception, except in setContainer,
 * which returns false instead.
 */
using System;
using java.security;
using java.security.cert;
using java.security.interfaces;
using ikvm.@internal;

using sun.security.pkcs11.wrapper;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops
{
    public partial class PKCS11Ops : java.lang.Object, tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.IPKCS11Ops
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "java.io.IOException" })]
        public virtual void importCertificateAndKey(long aSessionID, string aCertLabel, string aKeyLabel, PrivateKey aPrivKey, X509Certificate aCert)
        {
            // Both flags stay false when the certificate is null or has no key usage extension.
            bool isSign = false;
            bool isEncrypt = false;
            if (null != aCert)
            {
                bool[] keyUsage = aCert.getKeyUsage();
                if (null != keyUsage)
                {
                    // In the X.509 key usage array, index 0 is digitalSignature and indexes 2 and
                    // 3 are keyEncipherment and dataEncipherment. For example, usage {true, false,
                    // false, true, ...} gives isSign true and isEncrypt true.
                    isSign = keyUsage[0];
                    isEncrypt = keyUsage[2] || keyUsage[3];
                }
            }
            // The DER-encoded subject name goes to either key helper along with the derived flags.
            byte[] encoded = aCert.getSubjectX500Principal().getEncoded();
            if (aPrivKey is RSAPrivateCrtKey)
            {
                RSAPrivateCrtKey rSAPrivateCrtKey = (RSAPrivateCrtKey)(object)aPrivKey;
                ImportRsaPrivateKey(aSessionID, aKeyLabel, rSAPrivateCrtKey, encoded, isSign, isEncrypt);
            }
            else if (aPrivKey is ECPrivateKey)
            {
                ECPrivateKey eCPrivateKey = (ECPrivateKey)(object)aPrivKey;
                ECPublicKey eCPublicKey;
                try
                {
                    // This cast succeeds only when the certificate's provider already returns an
                    // ECPublicKey.
                    eCPublicKey = (ECPublicKey)(object)aCert.getPublicKey();
                }
                catch (InvalidCastException castError)
                {
                    try
                    {
                        PublicKey publicKey = aCert.getPublicKey();
                        // As a fallback, the class named by ErrorMessages[16] is loaded by
                        // reflection. Its byte[] constructor is then given the certificate key's
                        // encoding.
                        java.lang.Class clazz = java.lang.Class.forName(ErrorMessages[16]);
                        java.lang.reflect.Constructor constructor = clazz.getConstructor(new java.lang.Class[]
                        {
                            ClassLiteral<byte[]>.Value
                        });
                        eCPublicKey = (ECPublicKey)(object)constructor.newInstance(new object[]
                        {
                            publicKey.getEncoded()
                        });
                    }
                    catch (System.Exception fallbackError) when (!(fallbackError is java.lang.Error))
                    {
                        // Any non-Error failure in the fallback rethrows the original cast
                        // exception. The caller therefore sees the cast problem rather than a
                        // reflection failure.
                        throw castError;
                    }
                }
                CreateEcKeyObjects(aSessionID, aKeyLabel, eCPrivateKey, eCPublicKey, encoded, isSign, isEncrypt);
            }
            else
            {
                // Other key types are rejected here, before any key or certificate object is
                // created.
                throw new SmartCardException(ErrorMessages[17]);
            }
            // The certificate object is created only after the key objects. If a key helper
            // throws, no certificate is written.
            java.util.List certificateTemplate = cardType.getCardTemplate().getCertificateTemplate(aCertLabel, aCert);
            Pkcs11.C_CreateObject(aSessionID, (CK_ATTRIBUTE[])certificateTemplate.toArray(new CK_ATTRIBUTE[0]));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "java.io.IOException" })]
        [global::java.lang.DeprecatedAttribute, System.Obsolete]
        public virtual void importKeyPair(long aSessionID, string aLabel, KeyPair aKeyPair, byte[] aSubject, bool aIsSign, bool aIsEncrypt)
        {
            // The caller supplies the subject and usage flags that importCertificateAndKey would
            // otherwise derive. Both halves of the pair must share an algorithm, so a mixed RSA/EC
            // pair falls through to the exception.
            PrivateKey privateKey = aKeyPair.getPrivate();
            PublicKey publicKey = aKeyPair.getPublic();
            if (privateKey is RSAPrivateCrtKey && publicKey is RSAPublicKey)
            {
                ImportRsaPrivateKey(aSessionID, aLabel, (RSAPrivateCrtKey)(object)privateKey, aSubject, aIsSign, aIsEncrypt);
            }
            else if (privateKey is ECPrivateKey && publicKey is ECPublicKey)
            {
                CreateEcKeyObjects(aSessionID, aLabel, (ECPrivateKey)(object)privateKey, (ECPublicKey)(object)publicKey, aSubject, aIsSign, aIsEncrypt);
            }
            else
            {
                throw new SmartCardException(ErrorMessages[9]);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception" })]
        public virtual void changePassword(string aOldPass, string aNewPass, long aSessionID)
        {
            // The library wrapper is created lazily and kept in the field, so later calls reuse
            // the same instance.
            if (raldeviaPkcs11 == null)
            {
                raldeviaPkcs11 = new ESYAPKCS11(cardType.getLibName());
            }
            // The session handle is narrowed to int for the vendor call.
            int num = raldeviaPkcs11.changePassword(aOldPass, aNewPass, (int)aSessionID);
            // Zero is success. Any other value becomes a PKCS11Exception that carries the raw
            // code.
            if ((long)num != 0L)
            {
                throw new PKCS11Exception((long)num);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception" })]
        public virtual void formatToken(string aSOpin, string aNewPIN, string aLabel, int slotID)
        {
            if (raldeviaPkcs11 == null)
            {
                raldeviaPkcs11 = new ESYAPKCS11(cardType.getLibName());
            }
            // This call takes a slot ID rather than a session, and it passes the SO PIN, new user
            // PIN and token label straight through.
            int num = raldeviaPkcs11.formatToken(aSOpin, aNewPIN, aLabel, slotID);
            if ((long)num != 0L)
            {
                throw new PKCS11Exception((long)num);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception" })]
        public virtual void setSOPin(byte[] aSOPin, byte[] aNewSOPin, long aSessionID)
        {
            if (raldeviaPkcs11 == null)
            {
                raldeviaPkcs11 = new ESYAPKCS11(cardType.getLibName());
            }
            // Each PIN is passed with its array length, so the arrays must be non-null.
            int num = raldeviaPkcs11.setSOPin(aSOPin, aSOPin.Length, aNewSOPin, aNewSOPin.Length, (int)aSessionID);
            if ((long)num != 0L)
            {
                throw new PKCS11Exception((long)num);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception" })]
        public virtual void changeUserPin(byte[] aSOPin, byte[] aUserPin, long aSessionID)
        {
            if (raldeviaPkcs11 == null)
            {
                raldeviaPkcs11 = new ESYAPKCS11(cardType.getLibName());
            }
            // The SO PIN is sent together with the new user PIN, which suggests the operation runs
            // with SO credentials.
            int num = raldeviaPkcs11.changeUserPin(aSOPin, aSOPin.Length, aUserPin, aUserPin.Length, (int)aSessionID);
            if ((long)num != 0L)
            {
                throw new PKCS11Exception((long)num);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool setContainer(byte[] aContainerLabel, long aSessionID)
        {
            // The library name is read once and used twice: to build the wrapper and as an
            // argument to setContainer.
            string libName = cardType.getLibName();
            if (null == raldeviaPkcs11)
            {
                raldeviaPkcs11 = new ESYAPKCS11(libName);
            }
            int num = raldeviaPkcs11.setContainer(aContainerLabel, aContainerLabel.Length, (int)aSessionID, libName);
            // Unlike the PIN methods, a nonzero code is reported as false instead of an exception.
            if ((long)num == 0L)
            {
                return true;
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool importCertificateAndKeyWithCSP(byte[] aAnahtarCifti, int aAnahtarLen, string aScfname, string aContextName, X509Certificate aPbCertificate, int aSignOrEnc)
        {
            byte[] encoded;
            try
            {
                // A certificate that cannot be encoded makes this overload return false. Otherwise
                // the work is delegated to the overload that takes the encoded bytes.
                encoded = aPbCertificate.getEncoded();
            }
            catch (CertificateEncodingException)
            {
                return false;
            }
            return importCertificateAndKeyWithCSP(aAnahtarCifti, aAnahtarLen, aScfname, aContextName, encoded, aSignOrEnc);
        }
    }
}
