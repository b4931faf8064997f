/*
 * Finds stored OCSP responses in the certificate store that match an OCSPSearchCriteria. find
 * rejects a null criteria, createSearchTemplate turns the criteria into an OCSPSearchTemplate, and
 * locate opens a CertStore, queries it through CertStoreOCSPOps and closes the connection again. A
 * found basic response is wrapped as an EOCSPResponse in a one-element list, while failures and
 * empty results give null. Log and exception texts sit in a static array that the type initializer
 * fills through DecodeText and MaskAt.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
using tr.gov.galrebex.renvevik.raldevia.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.asn.util;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.certval.impl
{
    public class ReferencedOCSPResponseFinderFromCertStore : java.lang.Object, ReferencedOCSPResponseFinder
    {
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static org.slf4j.Logger logger;

        public static int Counter;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] messages;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResetState()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReferencedOCSPResponseFinderFromCertStore()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual OCSPSearchTemplate createSearchTemplate(OCSPSearchCriteria aCriteria)
        {
            // The hash is always copied from the digest value, even when that value is null.
            OCSPSearchTemplate searchTemplate = new OCSPSearchTemplate();
            searchTemplate.setHash(aCriteria.getDigestValue());
            // The hash type is set only when a digest algorithm is given, mapped through
            // OzetTipi.fromDigestAlg.
            if (aCriteria.getDigestAlg() != null)
            {
                searchTemplate.setHashType(OzetTipi.fromDigestAlg(aCriteria.getDigestAlg()));
            }
            // Responder ID and produced-at time are added only when no digest value is given, so
            // with a digest they never narrow the search.
            if (aCriteria.getDigestValue() == null)
            {
                try
                {
                    // The key form wins: when both key and name are set, only the key is used.
                    if (aCriteria.getOCSPResponderIDByKey() != null)
                    {
                        ResponderID responderID = new ResponderID();
                        // The key bytes fill the byKey choice of a ResponderID, and the encoded
                        // bytes of its wrapper become the filter.
                        responderID.set_byKey(new Asn1OctetString(aCriteria.getOCSPResponderIDByKey()));
                        EResponderID eResponderID = new EResponderID(responderID);
                        searchTemplate.setOCSPResponderID(eResponderID.getEncoded());
                    }
                    else if (aCriteria.getOCSPResponderIDByName() != null)
                    {
                        // The responder name string is parsed into a Name and encoded as the
                        // byName form.
                        Name name = UtilName.string2Name(aCriteria.getOCSPResponderIDByName(), true);
                        EResponderID eResponderID = new EResponderID(new EName(name));
                        searchTemplate.setOCSPResponderID(eResponderID.getEncoded());
                    }
                }
                catch (System.Exception ex)
                {
                    // A failure while building the responder ID is logged, and the search goes on
                    // without that filter.
                    logger.error(messages[0], ex);
                }
                if (aCriteria.getProducedAt() != null)
                {
                    searchTemplate.setProducedAt(aCriteria.getProducedAt());
                }
            }
            return searchTemplate;
        }

        [Throws(new string[]
        {
            "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"
        })]
        [Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/signature/certval/OCSPSearchCriteria;)Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/ocsp/EOCSPResponse;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.List find(OCSPSearchCriteria aCriteria)
        {
            // A null criteria throws ArgErrorException carrying the message at index 4.
            if (aCriteria == null)
            {
                var exceptionTemplate = messages[4];
                throw new ArgErrorException(exceptionTemplate);
            }
            OCSPSearchTemplate ocspsearchTemplate = createSearchTemplate(aCriteria);
            return locate(ocspsearchTemplate);
        }

        [Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/infra/certstore/template/OCSPSearchTemplate;)Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/ocsp/EOCSPResponse;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.List locate(OCSPSearchTemplate aSearchTemplate)
        {
            CertStore certStore;
            try
            {
                // If the store cannot be opened, the method returns null rather than an empty
                // list.
                certStore = new CertStore();
            }
            catch (CertStoreException ex)
            {
                logger.error(messages[3], ex);
                return null;
            }

            CertStoreOCSPOps certStoreOCSPOps = new CertStoreOCSPOps(certStore);
            java.util.ArrayList arrayList = new java.util.ArrayList();
            EBasicOCSPResponse ebasicOCSPResponse = null;
            try
            {
                // A failed query is logged and leaves the response null, which ends in a null
                // result below.
                ebasicOCSPResponse = certStoreOCSPOps.listOCSPResponses(aSearchTemplate);
            }
            catch (CertStoreException ex)
            {
                logger.error(messages[1], ex);
            }
            finally
            {
                try
                {
                    // The connection is closed whether the query succeeded or failed, and a close
                    // error is only logged so it does not replace the result.
                    certStore.closeConnection();
                }
                catch (CertStoreException ex)
                {
                    logger.error(messages[2], ex);
                }
            }

            // Callers get null, never an empty list, when nothing was found or the query failed.
            if (ebasicOCSPResponse == null)
            {
                return null;
            }
            // A non-null result always holds exactly one response.
            EOCSPResponse value = EOCSPResponse.getEOCSPResponse(ebasicOCSPResponse);
            ((java.util.List)arrayList).add(value);
            return arrayList;
        }

        static ReferencedOCSPResponseFinderFromCertStore()
        {
            // Indices 0 to 4 are read by the log calls and by the argument check in find.
            string[] array = new string[5];
            array[0] = DecodeText("");
            array[1] = DecodeText("\n\f\u0015a\u0011Y*\u0017f\u0010R+\u0000O\u0007b\b#e]");
            array[2] = DecodeText("\n\u000Ca\u0011Y*\u0017f\u0010Ri\0`\nP-Ca\u0010Hi\0c\u0010O,\u0007");
            array[3] = DecodeText("");
            array[4] = DecodeText("");
            ReferencedOCSPResponseFinderFromCertStore.messages = array;
            // The logger is created after the messages array is filled.
            ReferencedOCSPResponseFinderFromCertStore.logger = org.slf4j.LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<ReferencedOCSPResponseFinderFromCertStore>.Value);
        }

        private static string DecodeText(string text)
        {
            char[] chars = java.lang.String.instancehelper_toCharArray(text);
            for (int index = 0; index < chars.Length; index++)
            {
                // Each character is XORed with the mask for its position, so applying DecodeText
                // twice gives back the input. For example, index 7 gives 7 % 5 = 2 and uses mask
                // 15.
                chars[index] = (char)(chars[index] ^ MaskAt(index));
            }
            // The result is interned, so equal texts share one instance.
            return java.lang.String.instancehelper_intern(new string(chars));
        }

        private static int MaskAt(int index)
        {
            // The mask repeats with period 5, so indices 0, 5 and 10 all use 73.
            switch (index % 5)
            {
                case 0:
                    return 73;
                case 1:
                    return 99;
                case 2:
                    return 15;
                case 3:
                    return 127;
                default:
                    return 60;
            }
        }
    }
}
