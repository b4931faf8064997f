/*
 * Gathers the certificates, CRLs and OCSP responses that an XML signature carries or references
 * into the CertValidationData held by the signature's context, and checks each item fetched from a
 * reference URI against that reference. collect picks a ValidationInfoResolver from its flag and
 * stores it in a field. It then runs the KeyInfo pass and the unsigned-properties pass, and
 * recurses into counter signatures, stopping at the first result that is not ValidResult. Both
 * fill methods return null when nothing stops them, or an IncompleteResult or InvalidResult
 * ValidationResult otherwise. The three find methods reuse the stored resolver, so collect must
 * run first on the same instance.
 */
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator;
using System;
using ikvm.@internal;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.signature.certval;
using tr.gov.galrebex.renvevik.raldevia.api.signature.certval.match;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.x509;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core
{
    /**
     * Traverse all over signature, 1. collect all certificates and CRL/OCSP respones 2. validate
     * matching everything
     */
    public class ValidationDataCollector : java.lang.Object
    {
        /// <summary>
        /// Shared by every instance; created in the static constructor after the message table is
        /// built.
        /// </summary>
        private static readonly org.slf4j.Logger logger;
        /// <summary>
        /// Set only by collect, then read by the fill and find methods whenever they need to look
        /// up an item that the signature does not embed; before collect runs it is unset.
        /// </summary>
        private ValidationInfoResolver validationInfoResolver;
        /// <summary>
        /// Log and translation keys, used by position, so inserting or removing an entry shifts
        /// every later index that the methods rely on.
        /// </summary>
        private static readonly string[] messages;

        /// <summary>
        /// Runs once per type: it builds the message table through Decode and then creates the
        /// logger.
        /// </summary>
        static ValidationDataCollector()
        {
            // Each entry is produced by Decode; the methods below refer to entries only by index.
            messages = new string[]
            {
                Decode("TE\u0015\u001C0YO"),
                Decode("|A\u0002!~YI\u00021~\\E\u001E!7YI\u000F4*Z\0\u001E08ZR\t;=ZDL<0\u001Fk\t,\u0017QF\u0003"),
                Decode("TE\u0015\u001C0YO331JN\u0008\n"),
                Decode("IA\0<:^T\u0005:0\u0011C\u00040=T\u000E\u00070'vN\n:"),
                Decode("TE\u0015\u001C0YO3';KR\u00050(ZD3"),
                Decode("\\O\u001E0pVN\u001A42VD'0'vN\n:"),
                Decode("zR\u001E:,\u001FO\u000F6+ME\u0008u-ZA\u001E66VN\u000Bu=ZR\u0018u"),
                Decode("ME\n\n+MI3"),
                Decode("IA\0<:^T\u0005:0\u0011D\r!?\u0011C\r;*|O\u0002&*MU\u000F!"),
                Decode("zR\u001E:,\u001FO\u000F6+ME\u0008u-ZA\u001E66VN\u000Bu1\\S\u001Cu,ZS\u001C:0LEL"),
                Decode("|E\u001E!\u0017{"),
                Decode(""),
                Decode("\u0018\tL87LM\r!=W\0/\u0007\u0012mE\no~"),
                Decode("|r "),
                Decode("mE\u001F:2IE\u0008u\u001DmlL}+MIQr"),
                Decode("|r \u0007;Y"),
                Decode("\u0004\0\u001F0,VA\0h"),
                Decode("mE\u001A:=^T\u0005:0iA\0 ;L"),
                Decode("pc?\u0005\u000CZF"),
                Decode("ME\n\n3VS\u00014*\\H3 ,V\u007F"),
                Decode("|A\u0002!~ME\u001F:2IEL\u0016\u000Cs\0Cu"),
                Decode("\\E\u001E!\u0001IA\0 ;`"),
                Decode("|A\u0002!~ME\u001F:2IEL6,S\0Cu"),
                Decode("pc?\u0005"),
                Decode("\\E\u001E!7YI\u000F4*Z"),
                Decode(""),
                Decode("|E\u001E!7YI\u000F4*Zv\r9+ZS"),
                Decode("|A\u0002!~ME\u001F:2IEL6;MT\u000537\\A\u00180~\u0010\0\u0005&-JE\u001Eo~"),
                Decode("zR\u001E:,\u001FO\u000F6+ME\u0008u-ZA\u001E66VN\u000Bu=MLL"),
                Decode("ME\n\n8PU\u00021\u0001"),
                Decode("IA\0<:^T\u0005:0\u0011D\r!?\u0011R\t&1SU\u0018<1Qm\u0005&3^T\u000F="),
                Decode("|A\u0002!~ME\u001F:2IEL:=LPL';LP\u0003;-Z\0"),
                Decode("cD\t7+X\u007F")
            };
            logger = org.slf4j.LoggerFactory.getLogger(ClassLiteral<ValidationDataCollector>.Value);
        }

        /// <summary>
        /// XORs each character with a key chosen by the character's position modulo 5, cycling 63,
        /// 32, 108, 85, 94; for example, position 7 gives 7 % 5 = 2 and so key 108. XOR with the
        /// same key is its own inverse. The result is interned, so equal strings share one
        /// instance.
        /// </summary>
        private static string Decode(string value)
        {
            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 63;
                        break;
                    case 1:
                        key = 32;
                        break;
                    case 2:
                        key = 108;
                        break;
                    case 3:
                        key = 85;
                        break;
                    default:
                        key = 94;
                        break;
                }
                // The cast back to char keeps the result at 16 bits; XOR with keys below 128
                // changes only the low bits.
                chars[i] = (char)(chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Walks the KeyInfo and adds every embedded certificate and CRL to the context's
        /// validation data. For X509Data that only identifies a certificate, by issuer and serial,
        /// SKI or subject name, it asks the stored resolver for a match. It returns null on
        /// success, or an IncompleteResult on the first exception.
        /// </summary>
        public virtual ValidationResult fillValidationDataFromKeyInfo(XMLSignature aSignature)
        {
            // This is the shared sink: everything added here is seen later by
            // fillValidationDataFromSignatureProperties, which scans it before resolving
            // certificate references.
            CertValidationData validationData = aSignature.getContext().getValidationData();
            try
            {
                // Elements are visited in document order; elements that are neither X509Data nor
                // RetrievalMethod are ignored.
                model.KeyInfo keyInfo = aSignature.getKeyInfo();
                for (int i = 0; i < keyInfo.getElementCount(); i++)
                {
                    KeyInfoElement element = keyInfo.get(i);
                    if (element is X509Data)
                    {
                        X509Data x509Data = (X509Data)element;
                        bool hasSearchCriteria = false;
                        ECertificate certificate = null;
                        // A fresh criteria object for each X509Data, so identifiers from different
                        // X509Data elements are never combined into one search.
                        CertificateSearchCriteria certificateSearchCriteria = new CertificateSearchCriteria();
                        for (int j = 0; j < x509Data.getElementCount(); j++)
                        {
                            X509DataElement dataElement = x509Data.get(j);
                            if (dataElement is X509Certificate)
                            {
                                X509Certificate x509Certificate = (X509Certificate)dataElement;
                                // Each embedded certificate is parsed and added at once. With
                                // several of them, certificate ends up holding the last one, but
                                // it is only used as a non-null marker below.
                                certificate = new ECertificate(x509Certificate.getCertificateBytes());
                                validationData.addCertificate(certificate);
                            }
                            else if (dataElement is X509CRL)
                            {
                                X509CRL x509CRL = (X509CRL)dataElement;
                                validationData.addCRL(new ECRL(x509CRL.getCRLBytes()));
                            }
                            else if (dataElement is X509IssuerSerial)
                            {
                                X509IssuerSerial x509IssuerSerial = (X509IssuerSerial)dataElement;
                                // Issuer and serial are set together; a later X509IssuerSerial in
                                // the same X509Data overwrites the earlier values.
                                certificateSearchCriteria.setIssuer(x509IssuerSerial.getIssuerName());
                                certificateSearchCriteria.setSerial(x509IssuerSerial.getSerialNumber());
                                hasSearchCriteria = true;
                            }
                            else if (dataElement is X509SKI)
                            {
                                X509SKI x509SKI = (X509SKI)dataElement;
                                certificateSearchCriteria.setSubjectKeyIdentifier(x509SKI.getSKIBytes());
                                hasSearchCriteria = true;
                            }
                            else if (dataElement is X509SubjectName)
                            {
                                X509SubjectName x509SubjectName = (X509SubjectName)dataElement;
                                certificateSearchCriteria.setSubject(x509SubjectName.getSubjectName());
                                hasSearchCriteria = true;
                            }
                        }
                        // Lookup happens only when the X509Data carried identifiers but no
                        // certificate bytes; if any X509Certificate was present, the identifiers
                        // are not used.
                        if (hasSearchCriteria && certificate == null)
                        {
                            java.util.List list = validationInfoResolver.resolve(certificateSearchCriteria);
                            logger.error(messages[1]);
                            // Only the first resolved certificate is added, even when several
                            // match; a null or empty list adds nothing and does not count as a
                            // failure.
                            if (list != null && list.size() > 0)
                                validationData.addCertificate((ECertificate)list.get(0));
                        }
                    }
                    else if (element is RetrievalMethod)
                    {
                        // The certificate bytes from a RetrievalMethod are parsed and added
                        // directly, with no matching against any criteria.
                        ECertificate retrievedCertificate = new ECertificate(((RetrievalMethod)element).getRawX509());
                        validationData.addCertificate(retrievedCertificate);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, from parsing, from the resolver or elsewhere, ends the whole
                // KeyInfo pass. Items added before the failure stay in the validation data, and
                // the returned IncompleteResult carries the exception message and this object's
                // runtime class.
                string message = java.lang.Throwable.instancehelper_getMessage(ex);
                logger.warn(message);
                return new ValidationResult(ValidationResultType.IncompleteResult, I18n.translate(messages[3], new object[0]), I18n.translate(messages[5], new object[0]), message, java.lang.Object.instancehelper_getClass(this));
            }
            // Null means nothing went wrong; collect treats null the same as a valid result.
            return null;
        }

        /// <summary>
        /// Adds the data held in the unsigned signature properties: timestamp validation data,
        /// CertificateValues, then the certificate references, RevocationValues, and the OCSP and
        /// CRL references. Embedded values are added without checks. Referenced items are taken
        /// from data already collected, fetched from their URI, or looked up through the resolver.
        /// Only parse failures of embedded values and mismatches of fetched items end the method
        /// early.
        /// </summary>
        public virtual ValidationResult fillValidationDataFromSignatureProperties(XMLSignature aSignature)
        {
            CertValidationData certValidationData = aSignature.getContext().getValidationData();
            QualifyingProperties qualifyingProperties = aSignature.getQualifyingProperties();
            // Missing qualifying or unsigned properties are not an error: the method returns null
            // and adds nothing.
            if (qualifyingProperties == null)
                return null;
            UnsignedSignatureProperties unsignedSignatureProperties = qualifyingProperties.getUnsignedSignatureProperties();
            if (unsignedSignatureProperties == null)
                return null;

            // Timestamp validation data is handed over before any step that can return early, so
            // it is set even if a later step fails.
            aSignature.getContext().getValidationData().setTSValidationData(unsignedSignatureProperties.getAllTimeStampValidationData());

            CertificateValues certificateValues = unsignedSignatureProperties.getCertificateValues();
            if (certificateValues != null)
            {
                for (int j = 0; j < certificateValues.getCertificateCount(); j++)
                {
                    // The try is per certificate, so the failing index j goes into the message;
                    // certificates at lower indexes stay added.
                    try
                    {
                        certValidationData.addCertificate(certificateValues.getCertificate(j));
                    }
                    catch (Exception ex)
                    {
                        logger.warn(java.lang.Throwable.instancehelper_getMessage(ex));
                        return new ValidationResult(ValidationResultType.IncompleteResult, I18n.translate(messages[3], new object[0]), I18n.translate(messages[8], new object[]
                        {
                            java.lang.Integer.valueOf(j),
                            messages[24],
                            messages[26]
                        }), null, ClassLiteral<ValidationDataCollector>.Value);
                    }
                }
            }

            // Each certificate reference is satisfied by the first of three sources that works: a
            // certificate already collected, its URI, or the resolver.
            CompleteCertificateRefs completeCertificateRefs = unsignedSignatureProperties.getCompleteCertificateRefs();
            if (completeCertificateRefs != null)
            {
                CertificateCriteriaMatcher certificateCriteriaMatcher = new CertificateCriteriaMatcher();
                for (int index = 0; index < completeCertificateRefs.getCertificateReferenceCount(); index++)
                {
                    CertID certificateReference = completeCertificateRefs.getCertificateReference(index);
                    bool found = false;
                    CertificateSearchCriteria certificateSearchCriteria = certificateReference.toSearchCriteria();
                    // A linear scan over everything collected so far, including the KeyInfo
                    // certificates and the CertificateValues added just above; a match means
                    // nothing is fetched or added.
                    for (int i = 0; i < certValidationData.getCertificates().size(); i++)
                    {
                        if (certificateCriteriaMatcher.match(certificateSearchCriteria, (ECertificate)certValidationData.getCertificates().get(i)))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found)
                        continue;

                    // When the URI is non-empty the resolver is never consulted; this branch ends
                    // with continue whether the fetch succeeds or fails.
                    string URI = certificateReference.getURI();
                    if (URI != null && URI.Length > 0)
                    {
                        try
                        {
                            Document document = Resolver.resolve(URI, aSignature.getContext());
                            ECertificate eCertificate = new ECertificate(document.getBytes());
                            // A fetched certificate that does not match its reference stops the
                            // whole collection with InvalidResult, and it is not added. Because
                            // this is a return and not an exception, the catch below does not
                            // intercept it.
                            if (!certificateCriteriaMatcher.match(certificateReference.toSearchCriteria(), eCertificate))
                            {
                                return new ValidationResult(ValidationResultType.InvalidResult, I18n.translate(messages[3], new object[0]), I18n.translate(messages[30], new object[]
                                {
                                    messages[24],
                                    URI,
                                    messages[10],
                                    certificateReference
                                }), null, ClassLiteral<ValidationDataCollector>.Value);
                            }
                            certValidationData.addCertificate(eCertificate);
                        }
                        catch (Exception ex)
                        {
                            // Failures to fetch or parse are only logged, and processing moves on
                            // to the next reference, so an unreachable URI does not change the
                            // returned result.
                            logger.warn(messages[27] + certificateReference.getX509IssuerName() + messages[16] + certificateReference.getX509SerialNumber() + messages[25] + URI + "'");
                            logger.warn(java.lang.Throwable.instancehelper_getMessage(ex));
                        }
                        continue;
                    }

                    // No URI: fall back to the resolver. Resolver exceptions are logged with their
                    // stack and then fall through to the warning at the end of the loop body.
                    try
                    {
                        java.util.List list = validationInfoResolver.resolve(certificateReference.toSearchCriteria());
                        // A resolved certificate is used only when exactly one matches. For
                        // example, if two certificates match the issuer and serial, none is added
                        // and the warning below is logged.
                        if (list != null && list.size() == 1)
                        {
                            certValidationData.addCertificate((ECertificate)list.get(0));
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.warn(messages[6], ex);
                    }
                    logger.warn(messages[27] + certificateReference.getX509IssuerName() + messages[16] + certificateReference.getX509SerialNumber());
                }
            }

            // Revocation values are added without matching. CRLs are processed before OCSP
            // responses, so an OCSP parse failure leaves every CRL already added, and the
            // IncompleteResult names the failing index.
            RevocationValues revocationValues = unsignedSignatureProperties.getRevocationValues();
            if (revocationValues != null)
            {
                for (int index = 0; index < revocationValues.getCRLValueCount(); index++)
                {
                    try
                    {
                        certValidationData.addCRL(revocationValues.getCRL(index));
                    }
                    catch (Exception ex)
                    {
                        logger.warn(java.lang.Throwable.instancehelper_getMessage(ex));
                        return new ValidationResult(ValidationResultType.IncompleteResult, I18n.translate(messages[3], new object[0]), I18n.translate(messages[8], new object[]
                        {
                            java.lang.Integer.valueOf(index),
                            messages[13],
                            messages[17]
                        }), null, ClassLiteral<ValidationDataCollector>.Value);
                    }
                }
                for (int index = 0; index < revocationValues.getOCSPValueCount(); index++)
                {
                    try
                    {
                        certValidationData.addOCSPResponse(revocationValues.getOCSPResponse(index));
                    }
                    catch (Exception ex)
                    {
                        logger.warn(java.lang.Throwable.instancehelper_getMessage(ex));
                        return new ValidationResult(ValidationResultType.IncompleteResult, I18n.translate(messages[3], new object[0]), I18n.translate(messages[8], new object[]
                        {
                            java.lang.Integer.valueOf(index),
                            messages[23],
                            messages[17]
                        }), null, ClassLiteral<ValidationDataCollector>.Value);
                    }
                }
            }

            // OCSP references are handled before CRL references. Unlike certificate references, no
            // search among the items already collected is made before fetching or resolving.
            CompleteRevocationRefs completeRevocationRefs = unsignedSignatureProperties.getCompleteRevocationRefs();
            if (completeRevocationRefs != null)
            {
                // Both matchers are created once per call and reused for every reference.
                OCSPResponseCriteriaMatcher oCSPResponseCriteriaMatcher = new OCSPResponseCriteriaMatcher();
                CRLCriteriaMatcher cRLCriteriaMatcher = new CRLCriteriaMatcher();
                for (int num30 = 0; num30 < completeRevocationRefs.getOCSPReferenceCount(); num30++)
                {
                    OCSPReference oCSPReference = completeRevocationRefs.getOCSPReference(num30);
                    string URI2 = oCSPReference.getOCSPIdentifier().getURI();
                    // Same URI-first pattern as for certificates: the response is fetched, parsed
                    // and matched before it is added. A fetch or parse error is logged and
                    // skipped, and a mismatch returns InvalidResult.
                    if (URI2 != null && URI2.Length > 0)
                    {
                        try
                        {
                            Document document2 = Resolver.resolve(URI2, aSignature.getContext());
                            EOCSPResponse eOCSPResponse = new EOCSPResponse(document2.getBytes());
                            if (!oCSPResponseCriteriaMatcher.match(oCSPReference.toSearchCriteria(), eOCSPResponse))
                            {
                                return new ValidationResult(ValidationResultType.InvalidResult, I18n.translate(messages[3], new object[0]), I18n.translate(messages[30], new object[]
                                {
                                    messages[23],
                                    URI2,
                                    messages[18],
                                    oCSPReference
                                }), null, ClassLiteral<ValidationDataCollector>.Value);
                            }
                            certValidationData.addOCSPResponse(eOCSPResponse);
                        }
                        catch (Exception ex)
                        {
                            logger.warn(messages[31] + oCSPReference + messages[25] + URI2 + "'");
                            logger.warn(java.lang.Throwable.instancehelper_getMessage(ex));
                        }
                        continue;
                    }

                    try
                    {
                        java.util.List list = validationInfoResolver.resolve(oCSPReference.toSearchCriteria());
                        // As with certificates, a resolver result is used only when exactly one
                        // response matches; otherwise the warning below is logged.
                        if (list != null && list.size() == 1)
                        {
                            certValidationData.addOCSPResponse((EOCSPResponse)list.get(0));
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.warn(messages[9], ex);
                    }
                    logger.warn(messages[31] + oCSPReference);
                }
                // CRL references follow the same URI-first, then resolver, pattern as OCSP
                // references.
                for (int num30 = 0; num30 < completeRevocationRefs.getCRLReferenceCount(); num30++)
                {
                    CRLReference cRLReference = completeRevocationRefs.getCRLReference(num30);
                    string URI3 = cRLReference.getCRLIdentifier().getURI();
                    if (URI3 != null && URI3.Length > 0)
                    {
                        try
                        {
                            Document document3 = Resolver.resolve(URI3, aSignature.getContext());
                            ECRL eCRL = new ECRL(document3.getBytes());
                            // Unlike the OCSP branch, the CRL is added before it is matched, so on
                            // a mismatch it stays in the validation data while InvalidResult is
                            // returned.
                            certValidationData.addCRL(eCRL);
                            if (!cRLCriteriaMatcher.match(cRLReference.toSearchCriteria(), eCRL))
                            {
                                logger.error(messages[14] + URI3 + messages[12] + cRLReference);
                                return new ValidationResult(ValidationResultType.InvalidResult, I18n.translate(messages[3], new object[0]), I18n.translate(messages[30], new object[]
                                {
                                    messages[13],
                                    URI3,
                                    messages[15],
                                    cRLReference
                                }), null, ClassLiteral<ValidationDataCollector>.Value);
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.warn(messages[20] + cRLReference + messages[25] + URI3 + "'");
                            logger.warn(java.lang.Throwable.instancehelper_getMessage(ex));
                        }
                        // Reached after both a successful fetch and a logged failure; the resolver
                        // is never tried for a reference that has a URI.
                        continue;
                    }

                    try
                    {
                        // Exactly one match is required here too; zero or several matches lead to
                        // the final warning.
                        java.util.List list = validationInfoResolver.resolve(cRLReference.toSearchCriteria());
                        if (list != null && list.size() == 1)
                        {
                            certValidationData.addCRL((ECRL)list.get(0));
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.warn(messages[28], ex);
                    }
                    logger.warn(messages[22] + cRLReference);
                }
            }
            // Reached when every step has finished; unresolved references only produce warnings,
            // never a non-null result.
            return null;
        }

        /// <summary>
        /// Entry point. The flag selects ValidationInfoResolverFromCertStore when true and the base
        /// ValidationInfoResolver when false. Recursive calls pass the same flag, so the resolver
        /// type stays the same across counter signatures even though the field is reassigned on
        /// each call.
        /// </summary>
        public virtual ValidationResult collect(XMLSignature aSignature, bool resolveReferencesFromExternalSources)
        {
            if (resolveReferencesFromExternalSources)
                validationInfoResolver = new ValidationInfoResolverFromCertStore();
            else
                validationInfoResolver = new ValidationInfoResolver();

            // The KeyInfo pass runs first so its certificates are available when certificate
            // references are matched in the properties pass.
            ValidationResult validationResult = fillValidationDataFromKeyInfo(aSignature);
            // Only a non-null result whose type is not ValidResult stops processing; null or
            // ValidResult continues to the next step.
            if (validationResult != null && validationResult.getType() != ValidationResultType.ValidResult)
            {
                return validationResult;
            }

            validationResult = fillValidationDataFromSignatureProperties(aSignature);
            if (validationResult != null && validationResult.getType() != ValidationResultType.ValidResult)
            {
                return validationResult;
            }

            // Counter signatures are collected only after both passes on the parent succeed. Each
            // one goes through the same steps recursively, and the first failing counter signature
            // stops the loop.
            java.util.Iterator iterator = aSignature.getAllCounterSignatures().iterator();
            while (iterator.hasNext())
            {
                XMLSignature counterSignature = (XMLSignature)iterator.next();
                validationResult = collect(counterSignature, resolveReferencesFromExternalSources);
                if (validationResult != null && validationResult.getType() != ValidationResultType.ValidResult)
                {
                    return validationResult;
                }
            }
            // Null signals that the signature and all of its counter signatures were collected
            // without a stopping result.
            return null;
        }

        /// <summary>
        /// Collects every resolver match for each certificate reference, concatenated in reference
        /// order; duplicates are kept. It uses the resolver stored by collect and expects the
        /// signature to have qualifying and unsigned properties.
        /// </summary>
        public virtual java.util.List findCertificatesFromReferences(XMLSignature aSignature)
        {
            java.util.ArrayList list = new java.util.ArrayList();
            CompleteCertificateRefs completeCertificateRefs = aSignature.getQualifyingProperties().getUnsignedSignatureProperties().getCompleteCertificateRefs();
            if (completeCertificateRefs != null)
            {
                for (int index = 0; index < completeCertificateRefs.getCertificateReferenceCount(); ++index)
                {
                    // Unlike the fill methods, every match is kept here, not just a single one.
                    list.addAll(validationInfoResolver.resolve(completeCertificateRefs.getCertificateReference(index).toSearchCriteria()));
                }
            }
            return list;
        }

        /// <summary>
        /// Same pattern as findCertificatesFromReferences, applied to the CRL references; it also
        /// depends on the resolver set by collect.
        /// </summary>
        public virtual java.util.List findCRLsFromReferences(XMLSignature aSignature)
        {
            java.util.ArrayList list = new java.util.ArrayList();
            CompleteRevocationRefs completeRevocationRefs = aSignature.getQualifyingProperties().getUnsignedSignatureProperties().getCompleteRevocationRefs();
            if (completeRevocationRefs != null)
            {
                for (int index = 0; index < completeRevocationRefs.getCRLReferenceCount(); ++index)
                {
                    list.addAll(validationInfoResolver.resolve(completeRevocationRefs.getCRLReference(index).toSearchCriteria()));
                }
            }
            return list;
        }

        /// <summary>
        /// Same pattern, applied to the OCSP references; every match from the stored resolver is
        /// appended in reference order.
        /// </summary>
        public virtual java.util.List findOCSResponsesFromReferences(XMLSignature aSignature)
        {
            java.util.ArrayList list = new java.util.ArrayList();
            CompleteRevocationRefs completeRevocationRefs = aSignature.getQualifyingProperties().getUnsignedSignatureProperties().getCompleteRevocationRefs();
            if (completeRevocationRefs != null)
            {
                for (int index = 0; index < completeRevocationRefs.getOCSPReferenceCount(); ++index)
                {
                    list.addAll(validationInfoResolver.resolve(completeRevocationRefs.getOCSPReference(index).toSearchCriteria()));
                }
            }
            return list;
        }
    }
}
