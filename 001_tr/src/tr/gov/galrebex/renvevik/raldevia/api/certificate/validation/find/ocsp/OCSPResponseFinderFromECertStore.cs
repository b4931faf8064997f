/*
 * Finds an OCSP response for a certificate in a certificate store and wraps it as a full OCSP
 * response. Each lookup opens a store, searches it using a producedAt time window taken from the
 * parent system's validation times, and closes the store in a finally block once it is open. Store
 * errors are logged instead of thrown, so the caller gets null. The static constructor restores
 * the log messages once, when the class is first used.
 */
using Calendar_ = java.util.Calendar;
using Certificate_ = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
using CertStore_ = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStore;
using CertStoreException_ = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreException;
using CertStoreOCSPOps_ = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops.CertStoreOCSPOps;
using Date_ = java.util.Date;
using EBasicOCSPResponse_ = tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EBasicOCSPResponse;
using EOCSPResponse_ = tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse;
using OCSPSearchTemplate_ = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template.OCSPSearchTemplate;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.ocsp
{
    public class OCSPResponseFinderFromECertStore : OCSPResponseFinder
    {
        private static readonly org.slf4j.Logger Log;
        /// <summary>
        /// Index 0 is logged when the search fails and index 1 when closing the store fails.
        /// </summary>
        private static readonly string[] Messages;

        static OCSPResponseFinderFromECertStore()
        {
            string[] array = new string[2];
            array[0] = Unscramble("\u00022\u000Cs6'9\\s15'\\\u007F706\u001Eur';\u0015r;4<\u0019rr.6\u0008}r);\tŃ&3");
            array[1] = Unscramble("\u00058\u0012r7%#\u0015s<f4\u0013i>\"9[hr%;\u0013o7\"");
            Messages = array;
            Log = org.slf4j.LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<OCSPResponseFinderFromECertStore>.Value);
        }

        public static void InitializeStatics()
        {
        }

        public OCSPResponseFinderFromECertStore()
        {
        }

        /// <summary>
        /// Each character is XORed with a key picked by its position mod 5, with the five keys
        /// repeating along the string. For example, index 7 gives 7 % 5 = 2, so that character uses
        /// key 124. The result is interned, so equal texts share one instance.
        /// </summary>
        private static string Unscramble(string text)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int key;
                switch (index % 5)
                {
                    case 0:
                        key = 70;
                        break;
                    case 1:
                        key = 87;
                        break;
                    case 2:
                        key = 124;
                        break;
                    case 3:
                        key = 28;
                        break;
                    default:
                        key = 82;
                        break;
                }
                chars[index] = (char)(chars[index] ^ key);
            }
            return string.Intern(new string(chars));
        }

        protected internal override EOCSPResponse_ _findOCSPResponse(Certificate_ aCertificate, Certificate_ aIssuerCert)
        {
            CertStore_ certStore = null;
            EBasicOCSPResponse_ ebasicOCSPResponse_ = null;
            try
            {
                certStore = StoreFinder.createCertStore(getParameters(), mParentSystem.getDefaultStorePath());
                CertStoreOCSPOps_ certStoreOCSPOps_ = new CertStoreOCSPOps_(certStore);
                OCSPSearchTemplate_ ocspsearchTemplate_ = new OCSPSearchTemplate_();
                // With a base validation time, the window runs from that time up to the last
                // revocation time. If no last revocation time is set, it ends at the certificate's
                // notAfter.
                if (mParentSystem != null && mParentSystem.getBaseValidationTime() != null)
                {
                    Calendar_ beginDate_ = mParentSystem.getBaseValidationTime();
                    Calendar_ endDate_ = mParentSystem.getLastRevocationTime() == null
                        ? aCertificate.getNotAfter()
                        : mParentSystem.getLastRevocationTime();
                    ocspsearchTemplate_.setProducedAtAfter(beginDate_.getTime());
                    ocspsearchTemplate_.setProducedAtBefore(endDate_.getTime());
                }
                else
                {
                    // With no base time, only responses produced after the current moment match.
                    // No upper bound is set.
                    ocspsearchTemplate_.setProducedAtAfter(new Date_());
                }
                ebasicOCSPResponse_ = certStoreOCSPOps_.listOCSPResponses(ocspsearchTemplate_);
            }
            catch (CertStoreException_ e)
            {
                // The failure is logged and swallowed, so the response stays null and the method
                // returns null.
                Log.error(Messages[0], e);
            }
            finally
            {
                // certStore is null if createCertStore threw, so there is nothing to close then. A
                // failure to close is logged so it does not replace the method's result.
                if (certStore != null)
                {
                    try
                    {
                        certStore.closeConnection();
                    }
                    catch (CertStoreException_ e)
                    {
                        Log.error(Messages[1], e);
                    }
                }
            }

            if (ebasicOCSPResponse_ == null)
                return null;
            // The store returns a basic response, and this call wraps it into an EOCSPResponse for
            // callers of the finder.
            return EOCSPResponse_.getEOCSPResponse(ebasicOCSPResponse_);
        }
    }
}
