/*
 * Decides whether a CRL satisfies a search criteria object by checking conditions in order and
 * returning false at the first mismatch. Issuer, issue time and CRL number are each checked only
 * when the criteria supplies them. The digest comparison runs every time and alone decides the
 * result once the earlier checks pass. Mismatches are logged at debug level.
 */
using ikvm.@internal;
using java.lang;
using java.math;
using java.util;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.certval.match
{
    public class CRLCriteriaMatcher : Object
    {
        private static Logger logger = LoggerFactory.getLogger(ClassLiteral<CRLCriteriaMatcher>.Value);

        /// <summary>
        /// Returns true only when every supplied criterion matches and the digest of the CRL's
        /// encoded bytes, computed with the criteria's algorithm, equals the criteria's digest
        /// value.
        /// </summary>
        public virtual bool match(CRLSearchCriteria aCriteria, ECRL aCrl)
        {
            if (aCriteria.getIssuer() != null)
            {
                string crlIssuer = aCrl.getIssuer().stringValue();
                // Only the criteria issuer is normalized, while the CRL issuer's string form is
                // used as given, so both must yield identical text to match.
                string name = LDAPDNUtil.normalize(aCriteria.getIssuer());
                if (!crlIssuer.Equals(name))
                {
                    logger.debug(crlIssuer + ", " + name + "'");
                    return false;
                }
            }
            if (aCriteria.getIssueTime() != null)
            {
                Date time = aCrl.getThisUpdate().getTime();
                Date issueTime = aCriteria.getIssueTime();
                // Exact Date equality with the CRL's thisUpdate, so a difference of one
                // millisecond already fails the match.
                if (!time.equals(issueTime))
                {
                    logger.debug(aCrl.getThisUpdate().getTime() + ", " + aCriteria.getIssueTime() + "'");
                    return false;
                }
            }
            if (aCriteria.getNumber() != null)
            {
                BigInteger crlNumber = aCrl.getCRLNumber();
                BigInteger number = aCriteria.getNumber();
                if (!crlNumber.equals(number))
                {
                    logger.debug(aCrl.getCRLNumber() + ", " + aCriteria.getNumber() + "'");
                    return false;
                }
            }
            // Any exception from encoding or digesting the CRL is caught below and turned into a
            // non-match.
            try
            {
                string crlIssuer = aCrl.getIssuer().stringValue();
                byte[] digestValue = DigestUtil.digest(aCriteria.getDigestAlg(), aCrl.getEncoded());
                if (Arrays.equals(digestValue, aCriteria.getDigestValue()))
                {
                    return true;
                }
                if (logger.isDebugEnabled())
                {
                    logger.debug("" + crlIssuer + "");
                }
                return false;
            }
            catch (Exception ex)
            {
                Throwable.instancehelper_printStackTrace(ex);
                return false;
            }
        }
    }
}
