/*
 * Imports RSA private keys, and optionally a certificate, onto a CardOS token. Each import creates
 * the private key object from the CardOS card template. It then finds the public key object whose
 * CKA_ID is the OZET_ALICI digest of the modulus and gives it the caller's label. If no such
 * object is found, a SmartCardException is thrown before any label or certificate is written.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using sun.security.pkcs11.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11;
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops {
    public class CardosOps : PKCS11Ops {

        /// <summary>
        /// These are the standard PKCS#11 attribute type and object class codes used in the search
        /// and label templates.
        /// </summary>
        private const long CKA_CLASS = 0x0L;
        private const long CKA_TOKEN = 0x1L;
        private const long CKA_LABEL = 0x3L;
        private const long CKA_ID = 0x102L;
        private const long CKA_MODULUS = 0x120L;
        private const long CKA_PUBLIC_EXPONENT = 0x122L;
        private const long CKO_PUBLIC_KEY = 0x2L;

        /// <summary>
        /// Message of the SmartCardException thrown when no matching public key object is found.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string KeyNotFoundMessage;

        /// <summary>
        /// Calling this empty method forces the static constructor, and with it
        /// PKCS11Ops.RunClassInit, to run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void WarmUpCardos() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CardosOps() : base(CardType.CARDOS) {
        }

        static CardosOps() {
            PKCS11Ops.RunClassInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
        public virtual void importCertificateAndKey(long aSessionID, string aCertLabel, string aKeyLabel, java.security.interfaces.RSAPrivateCrtKey aPrivKey, java.security.cert.X509Certificate aCert) {
            // The modulus bytes are used twice: hashed, they become the CKA_ID to search for, and
            // raw, they must match CKA_MODULUS.
            byte[] array = toByteArray(aPrivKey.getModulus());
            OZET_ALICI.update(array);
            byte[] array2 = OZET_ALICI.digest();
            bool isSign = false;
            bool isEncrypt = false;
            // Index 0 of the X.509 key usage is digitalSignature, and indexes 2 and 3 are
            // keyEncipherment and dataEncipherment. Without a certificate or key usage, both flags
            // stay false.
            if (aCert != null) {
                bool[] keyUsage = aCert.getKeyUsage();
                if (keyUsage != null) {
                    isSign = keyUsage[0];
                    isEncrypt = keyUsage[2] || keyUsage[3];
                }
            }

            var rSAPrivateKeyImportTemplate = CardType.CARDOS.getCardTemplate().getRSAPrivateKeyImportTemplate(aKeyLabel, aPrivKey, aCert, isSign, isEncrypt);
            // If this creation fails, the PKCS11Exception propagates and nothing is relabelled or
            // created.
            Pkcs11.C_CreateObject(aSessionID, (CK_ATTRIBUTE[])rSAPrivateKeyImportTemplate.toArray(new CK_ATTRIBUTE[0]));
            CK_ATTRIBUTE[] array3 = new CK_ATTRIBUTE[]
            {
                new CK_ATTRIBUTE(CKA_CLASS, CKO_PUBLIC_KEY),
                new CK_ATTRIBUTE(CKA_TOKEN, true),
                new CK_ATTRIBUTE(CKA_ID, array2),
                new CK_ATTRIBUTE(CKA_MODULUS, array)
            };
            Pkcs11.C_FindObjectsInit(aSessionID, array3);
            // At most one handle is requested. C_FindObjectsFinal runs before the empty check, so
            // the search is closed even when nothing matched.
            long[] array4 = Pkcs11.C_FindObjects(aSessionID, 1L);
            Pkcs11.C_FindObjectsFinal(aSessionID);
            if (array4.Length == 0) {
                string message = KeyNotFoundMessage;
                throw new SmartCardException(message);
            }

            CK_ATTRIBUTE[] template = new CK_ATTRIBUTE[]
            {
                new CK_ATTRIBUTE(CKA_LABEL, aKeyLabel)
            };
            // Only the first match gets the key label, and the certificate object is created only
            // after this call.
            Pkcs11.C_SetAttributeValue(aSessionID, array4[0], template);
            var certificateTemplate = CardType.CARDOS.getCardTemplate().getCertificateTemplate(aCertLabel, aCert);
            Pkcs11.C_CreateObject(aSessionID, (CK_ATTRIBUTE[])certificateTemplate.toArray(new CK_ATTRIBUTE[0]));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
        public virtual void importRSAKeyPair(long aSessionID, string aLabel, java.security.interfaces.RSAPrivateCrtKey aPrivKey, byte[] aSubject, bool aIsSign, bool aIsEncrypt) {
            int num = aIsSign ? 1 : 0;
            int num2 = aIsEncrypt ? 1 : 0;
            // No certificate is passed here, so the sign and encrypt flags come straight from the
            // caller.
            var rSAPrivateKeyImportTemplate = CardType.CARDOS.getCardTemplate().getRSAPrivateKeyImportTemplate(aLabel, aPrivKey, null, num != 0, num2 != 0);
            Pkcs11.C_CreateObject(aSessionID, (CK_ATTRIBUTE[])rSAPrivateKeyImportTemplate.toArray(new CK_ATTRIBUTE[0]));
            byte[] array = toByteArray(aPrivKey.getModulus());
            OZET_ALICI.update(array);
            byte[] array2 = OZET_ALICI.digest();
            byte[] array3 = toByteArray(aPrivKey.getPublicExponent());
            // This search also requires CKA_PUBLIC_EXPONENT to match, and objeAra runs it instead
            // of the explicit find calls.
            CK_ATTRIBUTE[] attribsOrg = new CK_ATTRIBUTE[]
            {
                new CK_ATTRIBUTE(CKA_CLASS, CKO_PUBLIC_KEY),
                new CK_ATTRIBUTE(CKA_TOKEN, true),
                new CK_ATTRIBUTE(CKA_ID, array2),
                new CK_ATTRIBUTE(CKA_MODULUS, array),
                new CK_ATTRIBUTE(CKA_PUBLIC_EXPONENT, array3)
            };
            long[] array4 = objeAra(aSessionID, attribsOrg);
            if (array4.Length == 0) {
                string message = KeyNotFoundMessage;
                throw new SmartCardException(message);
            }

            CK_ATTRIBUTE[] template = new CK_ATTRIBUTE[]
            {
                new CK_ATTRIBUTE(CKA_LABEL, aLabel)
            };
            Pkcs11.C_SetAttributeValue(aSessionID, array4[0], template);
        }
    }
}
