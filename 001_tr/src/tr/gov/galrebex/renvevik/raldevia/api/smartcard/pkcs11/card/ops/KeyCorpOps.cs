/*
 * Provides two PKCS11Ops subclasses, each bound to its own card type through the base constructor.
 * The first imports an RSA key pair and its certificate into an open PKCS#11 session. The
 * certificate's key usage picks the key label and the sign and decrypt flags. The card type's
 * template builder turns these into attribute lists, and C_CreateObject makes each list a token
 * object. A label-keyed data object holding the key label is created only when a search finds
 * none, and the certificate object is written last. The second class overrides only the initialize
 * arguments.
 */
using _IKVM = IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops
{
    public class KeyCorpOps : PKCS11Ops
    {
        /// <summary>
        /// These attribute and class codes use the PKCS#11 constant values, for example CKA_VALUE
        /// is 0x11 and CKO_DATA is 0.
        /// </summary>
        private const long CKA_CLASS = 0L;
        private const long CKA_TOKEN = 1L;
        private const long CKA_PRIVATE = 2L;
        private const long CKA_LABEL = 3L;
        private const long CKA_VALUE = 0x11L;
        private const long CKO_DATA = 0L;

        /// <summary>
        /// Filled once by the static constructor: index 0 labels the data object, and indexes 1 and
        /// 2 are suffixes appended to the key label.
        /// </summary>
        private static string[] labelTexts;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeStatics()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KeyCorpOps() : base(tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType.KEYCORP)
        {
        }
        /// <summary>
        /// PKCS11Exception can come from any C_CreateObject call, and objects created before the
        /// failing call stay on the token because nothing here deletes them. A null certificate or
        /// null key usage leaves label empty and both flags at 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [_IKVM.ThrowsAttribute(new string[] {
        "sun.security.pkcs11.wrapper.PKCS11Exception"})]
        public virtual void importCertificateAndKey(long aSessionID, string aCertLabel, string aKeyLabel, java.security.interfaces.RSAPrivateCrtKey aPrivKey, java.security.cert.X509Certificate aSertifika)
        {
            string label = "";
            int sign = 0;
            int decypher = 0;
            if (aSertifika != null)
            {
                bool[] kullanim = aSertifika.getKeyUsage();
                if (kullanim != null)
                {
                    // Key usage bit 0 is digitalSignature, and bits 2 and 3 are keyEncipherment
                    // and dataEncipherment. When both checks pass, the second assignment
                    // overwrites label, so the decrypt suffix wins while both flags stay 1.
                    if (kullanim[0])
                    {
                        sign = 1;
                        label = new java.lang.StringBuilder().append(aKeyLabel)
                         .append(labelTexts[1])
                         .toString();
                    }
                    if (kullanim[2] || kullanim[3])
                    {
                        decypher = 1;
                        label = new java.lang.StringBuilder().append(aKeyLabel)
                         .append(labelTexts[2])
                         .toString();
                    }
                }
            }
            // Both templates get the same label and flags, so the private and public key objects
            // carry matching attributes.
            java.util.List privateKeyTemplate = CardType.KEYCORP.getCardTemplate().getRSAPrivateKeyImportTemplate(label, aPrivKey, aSertifika, sign != 0, decypher != 0);
            java.util.List publicKeyTemplate = CardType.KEYCORP.getCardTemplate().getRSAPublicKeyImportTemplate(label, aPrivKey, aSertifika, sign != 0, decypher != 0);
            // toArray with a zero-length array returns a CK_ATTRIBUTE array sized to the list. The
            // private key is created before the public key.
            Pkcs11.C_CreateObject(aSessionID, (sun.security.pkcs11.wrapper.CK_ATTRIBUTE[])privateKeyTemplate.toArray(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[0]));
            Pkcs11.C_CreateObject(aSessionID, (sun.security.pkcs11.wrapper.CK_ATTRIBUTE[])publicKeyTemplate.toArray(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[0]));
            string value = labelTexts[0];
            sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] aDbupdates = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] {
                new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(CKA_CLASS, CKO_DATA),
                new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(CKA_LABEL, (object)labelTexts[0])
            };
            // The search template matches data objects by class and label only, so an existing
            // object with that label blocks creation whatever its value holds.
            long[] sessionsWithAttribute = objeAra(aSessionID, aDbupdates);
            if (sessionsWithAttribute.Length == 0)
            {
                // Token true makes the object outlive the session, and private false leaves it
                // readable without login. CKA_VALUE stores the key label chosen above.
                sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] attributes = new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[] {
                    new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(CKA_VALUE, (object)label),
                    new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(CKA_CLASS, CKO_DATA),
                    new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(CKA_TOKEN, true),
                    new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(CKA_PRIVATE, false),
                    new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(CKA_LABEL, (object)value)
                };
                Pkcs11.C_CreateObject(aSessionID, attributes);
            }
            // The certificate is labelled with aCertLabel, independent of the key label and its
            // suffix.
            java.util.List certificateTemplate = CardType.KEYCORP.getCardTemplate().getCertificateTemplate(aCertLabel, aSertifika);
            Pkcs11.C_CreateObject(aSessionID, (sun.security.pkcs11.wrapper.CK_ATTRIBUTE[])certificateTemplate.toArray(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE[0]));
        }
        private static string DecodeText(string text)
        {
            // Each character is XORed with a mask picked by its position modulo 5 from 62, 72,
            // 100, 3 and 15. For example, index 7 gives 7 % 5 = 2, so the mask is 100. Length is
            // unchanged, and applying the method twice restores the input.
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 62;
                        break;
                    case 1:
                        mask = 72;
                        break;
                    case 2:
                        mask = 100;
                        break;
                    case 3:
                        mask = 3;
                        break;
                    default:
                        mask = 15;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return new string(chars);
        }
        static KeyCorpOps()
        {
            // Base class initialization runs before labelTexts is filled.
            tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.PKCS11Ops.RunClassInit();
            string[] texts = new string[3];
            texts[0] = DecodeText("");
            texts[1] = DecodeText("\u0013\u001B");
            texts[2] = DecodeText("\u0013\u0010");
            labelTexts = texts;
        }
    }
}
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops
{
    public class NCipherOps : PKCS11Ops
    {
        /// <summary>
        /// This is PKCS#11 flag value 2, which lets the library use the operating system's locking
        /// primitives for multithreaded access.
        /// </summary>
        private const long CKF_OS_LOCKING_OK = 2L;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PrepareStatics()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NCipherOps() : base(tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType.NCIPHER)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override sun.security.pkcs11.wrapper.CK_C_INITIALIZE_ARGS GetInitArgs()
        {
            // Only flags is set, and the other fields keep their defaults.
            sun.security.pkcs11.wrapper.CK_C_INITIALIZE_ARGS initArgs = new sun.security.pkcs11.wrapper.CK_C_INITIALIZE_ARGS();
            initArgs.flags = CKF_OS_LOCKING_OK;
            return initArgs;
        }
        [_IKVM.HideFromJava]
        static NCipherOps()
        {
            tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.PKCS11Ops.RunClassInit();
        }
    }
}
