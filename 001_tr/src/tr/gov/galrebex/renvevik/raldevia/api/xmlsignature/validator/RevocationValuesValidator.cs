/*
 * Checks that the revocation references in a signature's CompleteRevocationRefs are matched by the
 * CRL and OCSP values embedded in its RevocationValues. This check runs only when the validation
 * config forces strict references and the signature type is rgj or rgk. validate first compares
 * the counts, then searches the embedded values for each reference by digesting every candidate
 * with that reference's own algorithm and comparing bytes. The first mismatch returns an invalid
 * ValidationResult, while a crypto failure aborts the call with XMLSignatureException. Message
 * keys come from a table that the static constructor builds once through Decode and that is passed
 * to I18n.translate.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
    public class RevocationValuesValidator : java.lang.Object, Validator
    {
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static string[] Messages;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void NoOperation()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RevocationValuesValidator()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] {
        "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
        public virtual ValidationResult validate(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature aSignature, tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate)
        {
            tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context context = aSignature.getContext();
            bool strictReferences = context.getConfig().getValidationConfig().isForceStrictReferences();
            tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.definition.SignatureType signatureType = aSignature.getSignatureType();
            // When strict references are off, or the type is neither rgj nor rgk, every check is
            // skipped and control falls through to the valid result at the end.
            if (strictReferences && (signatureType == tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.definition.SignatureType.rgj || signatureType == tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.definition.SignatureType.rgk))
            {
                tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.RevocationValues revocationValues = aSignature.getQualifyingProperties().getUnsignedSignatureProperties().getRevocationValues();
                tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.CompleteRevocationRefs completeRevocationRefs = aSignature.getQualifyingProperties().getUnsignedSignatureProperties().getCompleteRevocationRefs();
                // Counts are compared before matching, so equal counts plus a match for each
                // reference are required. For example, 2 CRL values against 3 CRL references fail
                // here without any digesting.
                if (revocationValues.getCRLValueCount() != completeRevocationRefs.getCRLReferenceCount())
                {
                    ValidationResult.InitializeStatics();
                    return new ValidationResult(ValidationResultType.InvalidResult, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(Messages[7], new object[0]), tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(Messages[1], new object[] {
                    Messages[0]}), (string)null, java.lang.Object.instancehelper_getClass((object)this));
                }

                if (revocationValues.getOCSPValueCount() != completeRevocationRefs.getOCSPReferenceCount())
                {
                    ValidationResult.InitializeStatics();
                    return new ValidationResult(ValidationResultType.InvalidResult, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(Messages[7], new object[0]), tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(Messages[1], new object[] {
                    Messages[4]}), (string)null, java.lang.Object.instancehelper_getClass((object)this));
                }

                // The list is fetched once, but a fresh iterator is taken for each reference. The
                // search therefore restarts from the first CRL every time, and one CRL value can
                // satisfy several references.
                java.util.List allCRLs = revocationValues.getAllCRLs();
                for (int crlIndex = 0; crlIndex < completeRevocationRefs.getCRLReferenceCount(); crlIndex++)
                {
                    tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.CRLReference cRLReference = completeRevocationRefs.getCRLReference(crlIndex);
                    bool found = false;
                    java.util.Iterator iterator = allCRLs.iterator();
                    while (iterator.hasNext())
                    {
                        tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL eCRL = (tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL)((object)iterator.next());
                        try
                        {
                            // The digest uses the reference's own algorithm over the CRL's encoded
                            // bytes. This costs up to references × CRLs digests, such as 3 × 3 = 9
                            // when nothing matches early.
                            byte[] array = tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil.digest(cRLReference.getDigestMethod().getAlgorithm(), eCRL.getEncoded());
                            // Arrays.equals needs the same length and the same bytes in order, so
                            // a digest from a different algorithm can never match.
                            if (java.util.Arrays.equals(cRLReference.getDigestValue(), array))
                            {
                                found = true;
                                break;
                            }
                        }
                        catch (tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException exception)
                        {
                            // A digest failure ends the whole validation with an exception instead
                            // of returning an invalid result, and the remaining references are not
                            // checked.
                            throw new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException(Messages[6], new object[] {
                            (object)exception});
                        }
                    }

                    if (!found)
                    {
                        ValidationResult.InitializeStatics();
                        // The failing reference's toString is passed as the detail argument, so
                        // the result names which reference had no matching CRL.
                        return new ValidationResult(ValidationResultType.InvalidResult, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(Messages[7], new object[0]), tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(Messages[5], new object[] {
                        Messages[0]}), cRLReference.toString(), java.lang.Object.instancehelper_getClass((object)this));
                    }
                }

                java.util.List allOCSPResponses = revocationValues.getAllOCSPResponses();
                // Runs only after every CRL reference has matched, so a CRL failure is always
                // reported before any OCSP problem.
                for (int ocspIndex = 0; ocspIndex < completeRevocationRefs.getOCSPReferenceCount(); ocspIndex++)
                {
                    tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.OCSPReference oCSPReference = completeRevocationRefs.getOCSPReference(ocspIndex);
                    bool found2 = false;
                    java.util.Iterator iterator2 = allOCSPResponses.iterator();
                    while (iterator2.hasNext())
                    {
                        tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse eOCSPResponse = (tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse)((object)iterator2.next());
                        try
                        {
                            // Unlike CRLReference, the OCSP reference keeps its algorithm and
                            // expected value inside a DigestAlgAndValue. The digest is taken over
                            // the response's encoded bytes.
                            byte[] array2 = tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil.digest(oCSPReference.getDigestAlgAndValue().getDigestMethod().getAlgorithm(), eOCSPResponse.getEncoded());
                            if (java.util.Arrays.equals(oCSPReference.getDigestAlgAndValue().getDigestValue(), array2))
                            {
                                found2 = true;
                                break;
                            }
                        }
                        catch (tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException exception)
                        {
                            throw new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException(Messages[3], new object[] {
                            (object)exception});
                        }
                    }

                    if (!found2)
                    {
                        ValidationResult.InitializeStatics();
                        return new ValidationResult(ValidationResultType.InvalidResult, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(Messages[7], new object[0]), tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(Messages[5], new object[] {
                        Messages[4]}), oCSPReference.toString(), java.lang.Object.instancehelper_getClass((object)this));
                    }
                }
            }

            // Reached both when every reference matched and when the strict checks were skipped,
            // so a valid result does not by itself show that any matching was done.
            ValidationResult.InitializeStatics();
            return new ValidationResult(ValidationResultType.ValidResult, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(Messages[7], new object[0]), tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(Messages[2], new object[0]), (string)null, java.lang.Object.instancehelper_getClass((object)this));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getName()
        {
            // Uses the runtime class, so a subclass reports its own name rather than this class's
            // name.
            return java.lang.Object.instancehelper_getClass((object)this).getName();
        }

        static RevocationValuesValidator()
        {
            // Runs before the first use of the class, so every validate call sees the table
            // already filled. Each entry is decoded and interned only once.
            Messages = new string[] {
                Decode("lsi"),
                Decode("Y@ImGNULkM\u0001WDhVJR\u000BvFYwDhP\u0001BJqM[lLwNNUFl"),
                Decode("Y@ImGNULkM\u0001WDhVJR\u000BvFYwDhP\u0001WDhJK"),
                Decode("l@Kp\u0003KHBaP[\u0001JgP_"),
                Decode("`bvT"),
                Decode("Y@ImGNULkM\u0001WDhVJR\u000BvFYwDhP\u0001LLwPFOBRBCT@"),
                Decode("l@Kp\u0003KHBaP[\u0001FvO"),
                Decode("Y@ImGNULkM\u0001BMa@D\u000FWaU@BDpJ@OseOZDV")
            };
        }

        /// <summary>
        /// Each char is XORed with a key picked by its position modulo 5, in the cycle 47, 33, 37,
        /// 4, 35. For example, index 7 gives 7 % 5 = 2 and key 37, and index 10 restarts at key 47.
        /// Because XOR undoes itself, applying Decode twice returns the input. The result is
        /// interned, so equal decoded texts share one instance.
        /// </summary>
        private static string Decode(string encoded)
        {
            char[] chars = java.lang.String.instancehelper_toCharArray(encoded);
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 47;
                        break;
                    case 1:
                        key = 33;
                        break;
                    case 2:
                        key = 37;
                        break;
                    case 3:
                        key = 4;
                        break;
                    default:
                        key = 35;
                        break;
                }

                // The keys are all below 64, so only the low six bits of each char can change and
                // the upper bits pass through unchanged.
                chars[i] = (char)(chars[i] ^ key);
            }

            return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
        }
    }
}
