/*
 * Supplies the SigAndRefs-specific hooks that the inherited timestamp validation in
 * BaseTimeStampValidator overrides for an XML signature. GetTimeStamps collects the SigAndRefs
 * timestamps from the unsigned signature properties, and GetNextTimeStamp picks the first archive
 * timestamp. CheckTimestampValidity judges one timestamp's time against the signing certificate,
 * the signing time, data object timestamps and signature timestamps, recording outcomes in the
 * shared ValidationResult.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
    public class SigAndRefsTimestampValidator : tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.BaseTimeStampValidator
    {
        private static readonly string ValidatorName = "";

        public static void EnsureTypeInitialized()
        {
        }

        public SigAndRefsTimestampValidator()
        {
        }

        /// <summary>
        /// Returns the SigAndRefs timestamps in their index order, or null rather than an empty
        /// list when there are none.
        /// </summary>
        [global::IKVM.Attributes.Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/XMLSignature;)Ljava/util/L" +
            "ist<+Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/timestamp/XAdESTim" +
            "eStamp;>;")]
        internal override global::java.util.List GetTimeStamps(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature signature)
        {
            global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.QualifyingProperties qualifyingProperties;
            qualifyingProperties = signature.getQualifyingProperties();
            if ((object)qualifyingProperties != null)
            {
                global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignatureProperties unsignedProperties;
                unsignedProperties = qualifyingProperties.getUnsignedSignatureProperties();
                // A present but empty property set also falls through to the null return, so
                // callers see a single "none" value for all three missing cases.
                if ((object)unsignedProperties != null && unsignedProperties.getSigAndRefsTimeStampCount() > 0)
                {
                    global::java.util.ArrayList timeStamps;
                    // The list is pre-sized to the count, e.g. 2 timestamps gives capacity 2
                    // filled from index 0 to 1.
                    timeStamps = new global::java.util.ArrayList(unsignedProperties.getSigAndRefsTimeStampCount());
                    for (int index = 0; index < unsignedProperties.getSigAndRefsTimeStampCount(); index++)
                    {
                        ((global::java.util.List)timeStamps).@add((object)unsignedProperties.getSigAndRefsTimeStamp(index));
                    }

                    return timeStamps;
                }
            }

            return null;
        }

        /// <summary>
        /// The timestamp argument is not read; the result depends only on the signature's unsigned
        /// properties.
        /// </summary>
        [global::IKVM.Attributes.Throws(@"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException")]
        internal override global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.XAdESTimeStamp GetNextTimeStamp(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.XAdESTimeStamp timeStamp, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature signature)
        {
            global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignatureProperties unsignedProperties;
            unsignedProperties = signature.getQualifyingProperties().getUnsignedSignatureProperties();
            if ((object)unsignedProperties != null)
            {
                if (unsignedProperties.getArchiveTimeStampCount() > 0)
                {
                    // Only the archive timestamp at index 0 is returned, even when several exist;
                    // with no archive timestamps the method returns null.
                    return unsignedProperties.getArchiveTimeStamp(0);
                }
            }

            return null;
        }

        [global::IKVM.Attributes.Throws(@"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException")]
        internal override global::System.Boolean CheckTimestampValidity(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.ValidationResult result, global::java.util.Calendar time, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.EncapsulatedTimeStamp encapsulatedTimeStamp, global::System.Int32 index, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.XAdESTimeStamp timeStamp, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature signature, global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate certificate)
        {
            // The checks are combined with a non-short-circuit bitwise AND on ints, so all four
            // run and can each add their findings to result even after an earlier one fails.
            int valid;
            valid = checkTimestampVsSigningCertificate(time, index, certificate, result) ? 1 : 0;
            valid &= checkTimestampVsSigningTime(time, index, signature, result) ? 1 : 0;
            valid &= checkTimestampVsDataObjectTimestamps(time, index, signature, result) ? 1 : 0;
            valid &= checkTimestampVsSignatureTimestamp(time, index, signature, result) ? 1 : 0;
            // For example, certificate check true (1) and signing-time check false (0) give 1 & 0
            // = 0, so the method returns false while the remaining checks have still run.
            return valid != 0;
        }

        internal override global::System.String GetValidatorName()
        {
            return ValidatorName;
        }

        static SigAndRefsTimestampValidator()
        {
        }
    }
}
