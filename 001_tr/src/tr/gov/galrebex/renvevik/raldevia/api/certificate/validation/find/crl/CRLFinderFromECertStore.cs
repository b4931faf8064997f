/*
 * Finds certificate revocation lists for a certificate by searching a certificate store.
 * `_findCRL` builds a search template from the certificate's CRL issuer. When parameters are
 * present, it adds either a valid-now constraint or a publication time window taken from the
 * parent validation system. It then opens a store, lists the matching entries and parses each one
 * into an `ECRL`. The static constructor fills the shared message table and logger once, and the
 * `finally` block closes the store resources whether the search succeeds or fails.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using IKVM.Attributes;
using java.util;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.crl
{
    public class CRLFinderFromECertStore : CRLFinder
    {
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string validAtParameterName;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static Logger logger;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] messages;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnsureInitialized()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CRLFinderFromECertStore()
        {
        }

        /// <summary>
        /// Runs once before first use. The `messages` slots are used by `_findCRL` as follows: 0
        /// for a single entry that fails to parse, 1 for `RALDEVIAException`, 2 for
        /// `CertStoreException` during the search, and 3 for failures while closing.
        /// </summary>
        static CRLFinderFromECertStore()
        {
            validAtParameterName = "";
            string[] array = new string[4];
            array[0] = Reveal("6!\u0019[\u0014g~\r_Rdnx\0Q\rpy\u001c\u0011");
            array[1] = Reveal(":?\u001c@\u0014jz\r_\u0011by\u0010@\u0011{24\u0010");
            array[2] = Reveal("d\ty%\u0019R\u00125n\u001CD\u0014pn\u0010Y\tgi\u0010Y@}c\u0001V@zn\0D\u0014`");
            array[3] = Reveal("<\0?>\u001dT\vgjnQ#5.-\u0015Z\u0006{0\u0010[2~a\u0011P@CMI\0U\t{zx");
            messages = array;
            logger = LoggerFactory.getLogger(ClassLiteral<CRLFinderFromECertStore>.Value);
        }

        /// <summary>
        /// XORs each character with one of five keys, chosen by its index modulo 5, so the keys
        /// repeat every five characters. For example, index 7 gives 7 % 5 = 2, so key 21. The
        /// result is interned, so equal outputs share one string instance.
        /// </summary>
        private static string Reveal(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 55;
                        break;
                    case 1:
                        key = 96;
                        break;
                    case 2:
                        key = 21;
                        break;
                    case 3:
                        key = 2;
                        break;
                    default:
                        key = 117;
                        break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;)Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECRL;>;")]
        protected internal override List _findCRL(ECertificate aCertificate)
        {
            List list = new ArrayList();
            CRLSearchTemplate cRLSearchTemplate = new CRLSearchTemplate();
            cRLSearchTemplate.setIssuer(aCertificate.getCRLIssuer().getEncoded());
            // With null parameters, no time constraint is set and the search filters by issuer
            // alone.
            if (mParameters != null)
            {
                if (mParameters.getParameterBoolean(validAtParameterName))
                {
                    // If the boolean parameter is set, the search asks for CRLs valid at the
                    // current moment and skips the publication window.
                    cRLSearchTemplate.setValidAt(new Date());
                }
                else
                {
                    Calendar baseValidationTime = mParentSystem.getBaseValidationTime();
                    // The window ends at the parent system's last revocation time, or at the
                    // certificate's `notAfter` when that time is null. The window starts at the
                    // base validation time.
                    Calendar notAfter = (mParentSystem.getLastRevocationTime() != null) ? mParentSystem.getLastRevocationTime() : aCertificate.getNotAfter();
                    cRLSearchTemplate.setPublishedAfter(baseValidationTime.getTime());
                    cRLSearchTemplate.setPublishedBefore(notAfter.getTime());
                }
            }
            ItemSource itemSource = null;
            CertStore certStore = null;
            try
            {
                certStore = StoreFinder.createCertStore(mParameters, mParentSystem.getDefaultStorePath());
                CertStoreCRLOps certStoreCRLOps = new CertStoreCRLOps(certStore);
                // Only entries of type `SILTipi.mlu` are requested from the store.
                itemSource = certStoreCRLOps.listStoreCRL(cRLSearchTemplate, new SILTipi[1]
                {
                    SILTipi.mlu
                });
                // Reads entries one by one until `nextItem` returns null.
                for (DepoSIL depoSIL = (DepoSIL)itemSource.nextItem(); depoSIL != null; depoSIL = (DepoSIL)itemSource.nextItem())
                {
                    try
                    {
                        // A failure here is logged and the entry is skipped, so one unparsable CRL
                        // does not abort the whole search.
                        list.add(new ECRL(depoSIL.getValue()));
                    }
                    catch (Exception value)
                    {
                        logger.warn(messages[0], value);
                    }
                }
            }
            catch (CertStoreException ex)
            {
                // Returning null on a store error lets callers tell a failed lookup apart from an
                // empty list, which means no CRL matched.
                logger.error(messages[2], ex);
                return null;
            }
            catch (RALDEVIAException ex)
            {
                logger.error(messages[1], ex);
                return null;
            }
            finally
            {
                // The null checks cover the case where `createCertStore` or `listStoreCRL` threw
                // before assignment. Close errors are only logged, so they do not replace the
                // method's result.
                try
                {
                    if (itemSource != null)
                    {
                        itemSource.close();
                    }
                    if (certStore != null)
                    {
                        certStore.closeConnection();
                    }
                }
                catch (CertStoreException ex)
                {
                    logger.error(messages[3], ex);
                }
            }
            // The list may be empty if nothing matched or every entry failed to parse.
            return list;
        }
    }
}
