/*
 * Wraps a PKCS#11 module through the sun.security.pkcs11 wrapper held in Pkcs11. It resolves a
 * native library path, lists slots that hold a token, reads slot and token info, searches objects
 * and generates RSA or EC key pairs. Each token call takes a slot or session ID from the caller.
 * Key generation and the identifier lookups share two pieces of state. The card type's template
 * supplies the attribute lists, and the OZET_ALICI digest turns a new public key's modulus or EC
 * point into a CKA_ID that is written to both keys.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.math;
using java.security;
using java.security.spec;
using java.util;
using org.slf4j;
using sun.security.pkcs11;
using sun.security.pkcs11.wrapper;
using sun.security.util;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ec;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template;
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops
{
    public partial class PKCS11Ops : java.lang.Object, IPKCS11Ops
    {
        private Logger logger;

        /// <summary>
        /// Fallback directory used by ResolveLibraryPath. It is joined straight onto the mapped
        /// library name with no separator, so it must already end with a path separator.
        /// </summary>
        private static string libraryDirectory;

        /// <summary>
        /// Wrapper through which every token call in this class is made; getmPKCS11 exposes it.
        /// </summary>
        protected internal sun.security.pkcs11.wrapper.PKCS11 Pkcs11;

        /// <summary>
        /// Supplies the card template whose attribute lists drive RSA key creation and the
        /// identifier searches.
        /// </summary>
        private CardType cardType;

        /// <summary>
        /// Digest shared by both key generators. Calling digest() resets it after each use.
        /// </summary>
        protected internal MessageDigest OZET_ALICI;

        protected internal ESYAPKCS11 raldeviaPkcs11;

        protected internal static string JAVA_VERSION;

        public static int ContinueOnError;

        /// <summary>
        /// Indexed strings: entries 3 to 5 are read as system property names in ResolveLibraryPath,
        /// and entry 13 is the message used when no object matches.
        /// </summary>
        private static string[] ErrorMessages;

        public virtual sun.security.pkcs11.wrapper.PKCS11 getmPKCS11()
        {
            return Pkcs11;
        }

        internal virtual CK_C_INITIALIZE_ARGS GetInitArgs()
        {
            // Returns null here, so no initialization arguments are supplied; because the method
            // is virtual, a subclass can return its own.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ResolveLibraryPath(string value)
        {
            // A path that already exists as given is used unchanged, before any search.
            if (new java.io.File(value).exists())
            {
                return value;
            }
            // Splits the path list from the property named by entry 5 on the separator named by
            // entry 4. Each directory is then joined with the separator from entry 3 and the
            // platform form of the name, for example foo becomes foo.dll on Windows or libfoo.so
            // on Linux.
            string[] strArray1 = java.lang.String.instancehelper_split(java.lang.System.getProperty(ErrorMessages[5]), java.lang.System.getProperty(ErrorMessages[4]));
            foreach (string str1 in strArray1)
            {
                string str2 = new StringBuilder().append(str1).append(java.lang.System.getProperty(ErrorMessages[3])).append(java.lang.System.mapLibraryName(value)).toString();
                if (new java.io.File(str2).exists())
                {
                    return str2;
                }
            }
            // When no directory holds the library, the fallback path is returned without checking
            // that it exists.
            return new StringBuilder().append(libraryDirectory).append(java.lang.System.mapLibraryName(value)).toString();
        }

        [Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual long[] getTokenPresentSlotList()
        {
            // Passing true asks the module for only those slots that currently hold a token.
            return Pkcs11.C_GetSlotList(true);
        }

        [Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual CK_SLOT_INFO getSlotInfo(long aSlotID)
        {
            return Pkcs11.C_GetSlotInfo(aSlotID);
        }

        [Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual CK_TOKEN_INFO getTokenInfo(long aSlotID)
        {
            return Pkcs11.C_GetTokenInfo(aSlotID);
        }

        [Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual long[] objeAra(long aSessionID, CK_ATTRIBUTE[] aTemplate)
        {
            // At most 200 handles are returned; further matches are dropped.
            long num = 200L;
            // PKCS#11 allows one find operation per session, so Init, a single FindObjects and
            // Final must run in this order before the session can search again.
            Pkcs11.C_FindObjectsInit(aSessionID, aTemplate);
            long[] arsonuc = Pkcs11.C_FindObjects(aSessionID, num);
            Pkcs11.C_FindObjectsFinal(aSessionID);
            return arsonuc;
        }

        [Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GenerateRsaKeyPair(long sessionId, string label, RSAKeyGenParameterSpec keyGenSpec, bool forSigning, bool forEncryption)
        {
            CK_MECHANISM CKMECHANISM = new CK_MECHANISM();
            // The default mechanism is 10 (CKM_RSA_X9_31_KEY_PAIR_GEN); AkisOps and ATIKHSMOps
            // instances switch to 0 (CKM_RSA_PKCS_KEY_PAIR_GEN).
            CKMECHANISM.mechanism = 10L;
            CKMECHANISM.pParameter = null;
            if (this is AkisOps || this is ATIKHSMOps)
                CKMECHANISM.mechanism = 0L;
            int keysize = keyGenSpec.getKeysize();
            BigInteger bigInteger = keyGenSpec.getPublicExponent();
            // A null exponent falls back to F4, which is 65537.
            if (bigInteger == null)
                bigInteger = RSAKeyGenParameterSpec.F4;
            ICardTemplate cardTemplate = cardType.getCardTemplate();
            CK_ATTRIBUTE[] array1 = (CK_ATTRIBUTE[])cardTemplate.getRSAPublicKeyCreateTemplate(label, keysize, bigInteger, forSigning, forEncryption).toArray((object[])new CK_ATTRIBUTE[0]);
            CK_ATTRIBUTE[] array2 = (CK_ATTRIBUTE[])cardTemplate.getRSAPrivateKeyCreateTemplate(label, forSigning, forEncryption).toArray((object[])new CK_ATTRIBUTE[0]);
            // The generated handles hold the public key first and the private key second.
            long[] numArray1 = Pkcs11.C_GenerateKeyPair(sessionId, CKMECHANISM, array1, array2);
            // Reads attribute 288 (CKA_MODULUS) of the public key so its hash can serve as the
            // identifier.
            CK_ATTRIBUTE[] ctemplate2 = new CK_ATTRIBUTE[] { new CK_ATTRIBUTE(288L) };
            Pkcs11.C_GetAttributeValue(sessionId, numArray1[0], ctemplate2);
            byte[] objArray = (byte[])ctemplate2[0].pValue;
            OZET_ALICI.update(objArray);
            byte[] thumbprint = OZET_ALICI.digest();
            // Attribute 258 is CKA_ID. Writing the same hash to both handles ties the public and
            // private key together, so a later search by ID finds the pair.
            CK_ATTRIBUTE[] ctemplate3 = new CK_ATTRIBUTE[] { new CK_ATTRIBUTE(258L, thumbprint) };
            Pkcs11.C_SetAttributeValue(sessionId, numArray1[0], ctemplate3);
            Pkcs11.C_SetAttributeValue(sessionId, numArray1[1], ctemplate3);
        }

        [Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "java.io.IOException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GenerateEcKeyPair(long sessionId, string label, ECParameterSpec ecParameterSpec, bool forSigning, bool forEncryption)
        {
            CK_MECHANISM CKMECHANISM = new CK_MECHANISM();
            // 4160 is CKM_EC_KEY_PAIR_GEN; the curve comes from the DER-encoded parameters placed
            // in CKA_EC_PARAMS (384).
            CKMECHANISM.mechanism = 4160L;
            CKMECHANISM.pParameter = null;
            byte[] encodedParams = tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ec.ECParameters.encodeParameters(ecParameterSpec);
            // Public key template: a token object (1) that is not private (2), class 2 (public
            // key), encrypt (260) and verify (266) flags from the arguments, then the curve
            // parameters and label (3).
            CK_ATTRIBUTE[] array1 = new CK_ATTRIBUTE[]
		    {
			new CK_ATTRIBUTE(1L, true),
			    new CK_ATTRIBUTE(2L, false),
			    new CK_ATTRIBUTE(0L, 2L),
			    new CK_ATTRIBUTE(260L, forEncryption),
			    new CK_ATTRIBUTE(266L, forSigning),
			    new CK_ATTRIBUTE(384L, encodedParams),
			    new CK_ATTRIBUTE(3L, label)
		    };
            // The private key template mirrors the public one: it is private, class 3 (private
            // key), with decrypt (261) and sign (264) flags.
            CK_ATTRIBUTE[] array2 = new CK_ATTRIBUTE[]
		    {
			new CK_ATTRIBUTE(1L, true),
			    new CK_ATTRIBUTE(2L, true),
			    new CK_ATTRIBUTE(0L, 3L),
			    new CK_ATTRIBUTE(261L, forEncryption),
			    new CK_ATTRIBUTE(264L, forSigning),
			    new CK_ATTRIBUTE(3L, label)
		    };
            // The first generated handle is the public key, which holds the encoded point.
            long[] numArray1 = Pkcs11.C_GenerateKeyPair(sessionId, CKMECHANISM, array1, array2);
            // Attribute 385 is CKA_EC_POINT, returned as a DER OCTET STRING; getDataBytes strips
            // its tag and length so only the raw point is hashed.
            CK_ATTRIBUTE[] ctemplate2 = new CK_ATTRIBUTE[] { new CK_ATTRIBUTE(385L) };
            Pkcs11.C_GetAttributeValue(sessionId, numArray1[0], ctemplate2);
            byte[] objArray = (byte[])ctemplate2[0].pValue;
            byte[] dataBytes = new DerValue(objArray).getDataBytes();
            // The identifier is written to both generated keys.
            byte[] thumbprint = OZET_ALICI.digest(dataBytes);
            CK_ATTRIBUTE[] ctemplate4 = new CK_ATTRIBUTE[] { new CK_ATTRIBUTE(258L, thumbprint) };
            Pkcs11.C_SetAttributeValue(sessionId, numArray1[0], ctemplate4);
            Pkcs11.C_SetAttributeValue(sessionId, numArray1[1], ctemplate4);
        }

        [Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] ReadCertificateValue(long sessionId, byte[] certInBytes)
        {
            // The template can offer several candidate searches. They are tried in order, and the
            // first that finds any object wins.
            List list = cardType.getCardTemplate().getCertSerialNumberTemplates(certInBytes);
            long[] numArray1 = null;
            Iterator iterator = list.iterator();
            while (iterator.hasNext())
            {
                List list2 = (List)iterator.next();
                numArray1 = objeAra(sessionId, (CK_ATTRIBUTE[])list2.toArray((object[])new CK_ATTRIBUTE[0]));
                if (numArray1.Length > 0)
                    break;
            }
            // An empty template list, or one where no template matches, ends in a
            // SmartCardException.
            if (numArray1 == null || numArray1.Length == 0)
                throw new SmartCardException(ErrorMessages[13]);
            // Returns CKA_ID (258) of the first matching object, not the certificate bytes.
            CK_ATTRIBUTE[] ctemplate = new CK_ATTRIBUTE[] { new CK_ATTRIBUTE(258L) };
            Pkcs11.C_GetAttributeValue(sessionId, numArray1[0], ctemplate);
            byte[] objArray = (byte[])ctemplate[0].pValue;
            return objArray;
        }

        private byte[] NormalizeUnsignedBytes(byte[] cert)
        {
            // Uses the length modulo 8 to correct a one-byte drift. 257 bytes starting with 0
            // become 256 by dropping that byte, and 255 bytes become 256 with a leading 0. Any
            // other length, including an empty array, returns the same array.
            int num = cert.Length % 8;
            byte[] numArray1;
            if (num == 1 && (sbyte)cert[0] == 0)
            {
                numArray1 = new byte[cert.Length - 1];
                System.Array.Copy(cert, 1, numArray1, 0, cert.Length - 1);
                return numArray1;
            }
            if (num == 7)
            {
                numArray1 = new byte[cert.Length + 1];
                numArray1[0] = (byte)0;
                System.Array.Copy(cert, 0, numArray1, 1, cert.Length);
                return numArray1;
            }
            return cert;
        }

        [Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] ReadCertificateData(long sessionId, byte[] bytes)
        {
            // Same search as ReadCertificateValue: candidate templates are tried in order, the
            // first non-empty handle list is kept, and an exception is thrown when none match.
            List templates = cardType.getCardTemplate().getCertSerialNumberTemplates(bytes);
            long[] handles = null;
            Iterator templateIterator = templates.iterator();
            while (templateIterator.hasNext())
            {
                List template = (List)templateIterator.next();
                handles = objeAra(sessionId, (CK_ATTRIBUTE[])template.toArray((object[])new CK_ATTRIBUTE[0]));
                if (handles.Length > 0)
                    break;
            }
            if (handles == null || handles.Length == 0)
                throw new SmartCardException(ErrorMessages[13]);
            // Only the first handle's CKA_ID is returned, even if several objects matched.
            CK_ATTRIBUTE[] idTemplate = new CK_ATTRIBUTE[] { new CK_ATTRIBUTE(258L) };
            Pkcs11.C_GetAttributeValue(sessionId, handles[0], idTemplate);
            return (byte[])idTemplate[0].pValue;
        }
    }
}
