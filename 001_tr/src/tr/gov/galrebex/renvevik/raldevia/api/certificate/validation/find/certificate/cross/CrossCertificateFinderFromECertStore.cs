/*
 * Builds a list of ECertificate objects from the root certificates held in a certificate store,
 * which StoreFinder opens from the finder's parameters and the parent system's default store path.
 * Root entries are listed through CertStoreRootCertificateOps, and the security-level argument
 * comes from _guvenlikSeviyeleriniAl. An entry that fails to convert is logged and skipped. A
 * failure while opening or listing the store is logged, and whatever was collected up to then is
 * returned.
 */
using System;
using IKVM.Runtime;
using ikvm.@internal;
using java.util;
using org.slf4j;

using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate.cross
{
    /// <summary>
    /// Find certificate from Cert Store
    /// </summary>
    public class CrossCertificateFinderFromECertStore : CrossCertificateFinder
    {
        private static readonly Logger logger;
        private static readonly string errorText;

        static CrossCertificateFinderFromECertStore()
        {
            // The log message is stored encoded and decoded once, when the class is first used.
            errorText = Decode("\u0013\u0011h/ 6\u001A8!(Ŧ\u001Ay.d$\u0011j4-1\u001Ds!d8\u0018mğ0\"\u0006m,1%\u001F}.d?\u0015l!d8\u0018mğ0\"", new int[] { 87, 116, 24, 64, 68 });
            logger = LoggerFactory.getLogger(ClassLiteral<CrossCertificateFinderFromECertStore>.Value);
        }

        private static string Decode(string text, int[] key)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                // Each char is XORed with the key entry at the same position modulo the key
                // length, so with a five-entry key the char at index 6 uses key[1].
                chars[index] = (char)(chars[index] ^ key[index % key.Length]);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Hook passed as the security-level argument of the root certificate query; this class
        /// returns null, and a subclass can override it to supply levels.
        /// </summary>
        protected internal virtual GuvenlikSeviyesi[] _guvenlikSeviyeleriniAl()
        {
            return null;
        }

        /// <summary>
        /// Finds ECertificates among the root certificates of the store
        /// </summary>
        /// <returns>List of found ECertificates</returns>
        protected internal override List _findCrossCertificate()
        {
            ArrayList arrayList = new ArrayList();
            // Declared outside the try so the finally block can close it; it stays null if
            // createCertStore throws, and the null check there covers that case.
            CertStore mParameters1 = null;
            try
            {
                mParameters1 = StoreFinder.createCertStore(mParameters, mParentSystem.getDefaultStorePath());
                CertStoreRootCertificateOps rootCertificateOps = new CertStoreRootCertificateOps(mParameters1);
                // The search template is freshly constructed and the certificate-type argument is
                // null; only the overridable security-level argument varies.
                List rootCertificates = rootCertificateOps.listStoreRootCertificates(new CertificateSearchTemplate(), (SertifikaTipi[])null, _guvenlikSeviyeleriniAl());
                Iterator iterator = rootCertificates.iterator();

                while (iterator.hasNext())
                {
                    DepoKokSertifika _iDepoKokSertifika = (DepoKokSertifika)iterator.next();
                    try
                    {
                        // The try is per entry, so one unreadable root certificate does not stop
                        // the rest from being added.
                        arrayList.add(new ECertificate(_iDepoKokSertifika.getValue()));
                    }
                    catch (Exception arg_87_0)
                    {
                        // Only exceptions that map to java.lang.Exception are handled here;
                        // anything else is rethrown unchanged.
                        java.lang.Exception exc = ByteCodeHelper.MapException<java.lang.Exception>(arg_87_0, ByteCodeHelper.MapFlags.None);
                        if (exc == null)
                        {
                            throw;
                        }
                        logger.error(errorText, exc);
                    }
                }
            }
            catch (Exception arg_AC_0)
            {
                java.lang.Exception exc2 = ByteCodeHelper.MapException<java.lang.Exception>(arg_AC_0, ByteCodeHelper.MapFlags.None);
                if (exc2 == null)
                {
                    throw;
                }
                // Reaching this point ends the listing early, so the returned list may be empty or
                // only partly filled.
                logger.error(exc2.getMessage());
            }
            finally
            {
                // The store connection is closed on success and on failure; a close failure is
                // only logged and does not replace the list already built.
                try
                {
                    if (mParameters1 != null)
                    {
                        mParameters1.closeConnection();
                    }
                }
                catch (CertStoreException exc3)
                {
                    logger.error(exc3.getMessage());
                }
            }
            // Never null; empty when nothing could be read.
            return arrayList;
        }
    }
}
