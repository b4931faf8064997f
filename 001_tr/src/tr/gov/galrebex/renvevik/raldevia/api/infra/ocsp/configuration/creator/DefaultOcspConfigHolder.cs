/*
 * Holds a fixed OCSP configuration. The constructor stores four lists and an encryption
 * certificate in readonly fields, and each getter returns the stored reference unchanged. A caller
 * that mutates a returned list therefore changes what later callers see. The default signing
 * algorithm and the URL do not come from the constructor; both are constant literals built once
 * when the type is initialized.
 */
using java.lang;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.creator
{
    internal sealed class DefaultOcspConfigHolder : Object, IOcspConfigHolder
    {
        /// <summary>
        /// Entry 0 is passed through Decode at type initialization and serves
        /// getDefaultSigningAlgorithm; entry 1 is used as is by getUrl.
        /// </summary>
        private static readonly string[] Literals = { Decode(",\u0014\u000B}%6\u0006{"), "" };

        public static void EnsureInitialized()
        {
        }

        /// <summary>
        /// No argument is checked or copied, so null values pass straight through to the getters.
        /// </summary>
        internal DefaultOcspConfigHolder(List signingCertificates, List supportedSigningAlgorithms, List signers, List responsibleCas, ECertificate encryptionCertificate)
        {
            SigningCertificateList = signingCertificates;
            SupportedSigningAlgorithmList = supportedSigningAlgorithms;
            SignerList = signers;
            ResponsibleCaList = responsibleCas;
            EncryptionCert = encryptionCertificate;
        }

        public List getSigningCertificates()
        {
            return SigningCertificateList;
        }

        public string getUrl()
        {
            return Literals[1];
        }

        public string getDefaultSigningAlgorithm()
        {
            return Literals[0];
        }

        public List getSupportedSigningAlgorithms()
        {
            return SupportedSigningAlgorithmList;
        }

        public List getSigners()
        {
            return SignerList;
        }

        public List getResponsibleCas()
        {
            return ResponsibleCaList;
        }

        public ECertificate getEncryptionCertificate()
        {
            return EncryptionCert;
        }

        /// <summary>
        /// XORs each character with one of five keys, chosen by the character's index modulo 5, so
        /// index 7 uses the third key. The result is interned, so equal decoded strings share one
        /// instance.
        /// </summary>
        private static string Decode(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 126;
                        break;
                    case 1:
                        key = 71;
                        break;
                    case 2:
                        key = 74;
                        break;
                    case 3:
                        key = 80;
                        break;
                    default:
                        key = 118;
                        break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }

        internal readonly java.util.List SigningCertificateList;

        internal readonly java.util.List SupportedSigningAlgorithmList;

        internal readonly java.util.List SignerList;

        internal readonly java.util.List ResponsibleCaList;

        internal readonly tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate EncryptionCert;
    }
}
