/*
 * Looks up certificate revocation lists (CRLs) in the local certificate store that match a
 * caller's search criteria. find rejects a null criteria, createSearchTemplate turns the criteria
 * into a CRLSearchTemplate, and locate runs that template against a freshly opened CertStore,
 * parsing each stored entry into an ECRL. Store and lookup failures are logged and turn into a
 * null result instead of an exception, so callers must treat null as an error and an empty list as
 * no match.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.signature.certval.impl
{
    public class ReferencedCRLFinderFromCertStore : global::java.lang.Object, global::tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ReferencedCRLFinder
    {
        /// <summary>
        /// Shared logger for the class; every failure in createSearchTemplate and locate is
        /// reported here rather than thrown.
        /// </summary>
        private static readonly global::org.slf4j.Logger Log;
        /// <summary>
        /// Log and exception texts, addressed by fixed index from the methods below, so their order
        /// in the static constructor must be kept.
        /// </summary>
        private static readonly string[] Messages;

        static ReferencedCRLFinderFromCertStore()
        {
            Messages = new string[]
            {
                Decode(""),
                Decode(""),
                Decode(""),
                Decode(""),
                Decode(""),
                Decode(""),
                Decode("")
            };
            Log = global::org.slf4j.LoggerFactory.getLogger(global::ikvm.@internal.ClassLiteral<global::tr.gov.galrebex.renvevik.raldevia.api.signature.certval.impl.ReferencedCRLFinderFromCertStore>.Value);
        }

        /// <summary>
        /// Each character is XORed with one of five fixed values picked by its index mod 5, so
        /// positions 0 and 5 use the same value; the result is interned so equal texts share one
        /// instance. XOR undoes itself, so applying the method twice returns the input.
        /// </summary>
        private static string Decode(string text)
        {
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
                        mask = 47;
                        break;
                    case 2:
                        mask = 118;
                        break;
                    case 3:
                        mask = 107;
                        break;
                    default:
                        mask = 111;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReferencedCRLFinderFromCertStore()
        {
        }
        
        /// <summary>
        /// A digest algorithm takes precedence: when it is set, only hash type and hash are filled
        /// and issuer and number are ignored. Otherwise issuer and serial number may both be set,
        /// and either may be absent. Example: no digest, empty issuer, number 5 gives a template
        /// holding only the SIL number bytes {0x05}, from BigInteger.toByteArray.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template.CRLSearchTemplate createSearchTemplate(global::tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CRLSearchCriteria aCriteria)
        {
            global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template.CRLSearchTemplate template = new global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template.CRLSearchTemplate();
            if ((object)aCriteria.getDigestAlg() != null)
            {
                template.setHashType(global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzetTipi.fromDigestAlg(aCriteria.getDigestAlg()));
                template.setHash(aCriteria.getDigestValue());
            }
            else
            {
                string issuer = aCriteria.getIssuer();
                // A null or empty issuer leaves the template with no issuer constraint.
                if (issuer != null && global::java.lang.String.instancehelper_length(issuer) > 0)
                {
                    try
                    {
                        global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Name issuerName = global::tr.gov.galrebex.renvevik.raldevia.asn.util.UtilName.string2Name(issuer, true);
                        // The issuer is stored in encoded form, so the store compares it as bytes
                        // rather than as the caller's text.
                        template.setIssuer(new global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EName(issuerName).getEncoded());
                    }
                    catch (global::System.Exception ex)
                    {
                        // Only exceptions that map to java.lang.Exception are absorbed; anything
                        // else is rethrown unchanged.
                        if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
                        {
                            throw;
                        }
                        // A bad issuer string is not fatal; the search goes on without an issuer
                        // filter.
                        Log.error(Messages[6]);
                    }
                }

                global::java.math.BigInteger number = aCriteria.getNumber();
                if ((object)number != null)
                {
                    template.setSILNumber(number.toByteArray());
                }
            }
            return template;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/infra/certstore/template/CRLSearchTemplate;)Ljava/util/" +
            "List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECRL;>;")]
        public virtual global::java.util.List locate(global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template.CRLSearchTemplate aSearchTemplate)
        {
            global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStore certStore;
            try
            {
                // A new store connection is opened on every call; if opening fails the method
                // returns null, not an empty list.
                certStore = new global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStore();
            }
            catch (global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreException ex)
            {
                Log.error(Messages[4], ex);
                return null;
            }

            global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops.CertStoreCRLOps crlOps = new global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops.CertStoreCRLOps(certStore);
            global::tr.gov.galrebex.renvevik.raldevia.api.common.util.ItemSource items = null;
            global::java.util.List crls = new global::java.util.ArrayList();
            try
            {
                // The listing is limited to the single SILTipi.mlu type.
                items = crlOps.listStoreCRL(aSearchTemplate, new global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.SILTipi[] { global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.SILTipi.mlu });
                // nextItem returns null when the source is exhausted, so the first item is read
                // before the loop and each next one at its end.
                global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoSIL storedCrl = (global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoSIL)items.nextItem();
                while ((object)storedCrl != null)
                {
                    try
                    {
                        // Each stored entry's raw value is parsed on its own; a parse failure is
                        // logged as a warning and that entry is skipped, so the list can be
                        // shorter than the number of stored rows.
                        global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL crl = new global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL(storedCrl.getValue());
                        crls.add(crl);
                    }
                    catch (global::System.Exception ex)
                    {
                        // Non-Java exceptions are rethrown, which leaves the loop and the method,
                        // though the finally block still closes resources.
                        global::java.lang.Exception mapped = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                        if (mapped == null)
                        {
                            throw;
                        }
                        Log.warn(Messages[3], mapped);
                    }
                    // Advancing sits outside the inner try so a bad entry never stops the
                    // iteration.
                    storedCrl = (global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoSIL)items.nextItem();
                }
            }
            catch (global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreException ex)
            {
                // A store failure part way through drops the CRLs gathered so far and returns
                // null.
                Log.error(Messages[1], ex);
                return null;
            }
            catch (global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException ex)
            {
                Log.error(Messages[0], ex);
                return null;
            }
            finally
            {
                // Runs on every exit path, including the early null returns; the item source is
                // closed before the connection it reads from.
                try
                {
                    if (items != null)
                    {
                        items.close();
                    }
                    if ((object)certStore != null)
                    {
                        certStore.closeConnection();
                    }
                }
                catch (global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreException ex)
                {
                    // A failure while closing is only logged and does not change the returned
                    // value.
                    Log.error(Messages[2], ex);
                }
            }
            return crls;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        [global::IKVM.Attributes.Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/signature/certval/CRLSearchCriteria;)Ljava/util/List" +
            "<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECRL;>;")]
        public virtual global::java.util.List find(global::tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CRLSearchCriteria aCriteria)
        {
            // A null criteria is the only case this method signals by throwing; failures inside
            // locate surface as a null return.
            if ((object)aCriteria == null)
            {
                throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.ArgErrorException(Messages[5]);
            }
            global::tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template.CRLSearchTemplate template = createSearchTemplate(aCriteria);
            return locate(template);
        }
    }
}
