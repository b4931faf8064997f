/*
 * Maps the ordinal of each of six VersionChecker.VersionCheckStatus constants to a case number
 * from 1 to 6, in the order listed, and fills the table once in the static constructor. Any
 * constant not listed keeps the array default of 0. Each assignment is wrapped separately, so a
 * constant missing at run time leaves only its own slot at 0.
 */
using IKVM.Attributes;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.self
{
    [Modifiers(Modifiers.Super | Modifiers.Synthetic)]
    internal class VersionCheckStatusMap : Object
    {
        [Modifiers(Modifiers.Static | Modifiers.Final)]
        internal static int[] OrdinalMap;

        private VersionCheckStatusMap()
        {
        }

        static VersionCheckStatusMap()
        {
            // Sizing by values().Length gives every ordinal an in-range index, even for constants
            // never assigned.
            OrdinalMap = new int[VersionChecker.VersionCheckStatus.values().Length];
            try
            {
                // If the constant does not exist at run time, NoSuchFieldError is swallowed, the
                // slot stays 0, and the later assignments still run.
                OrdinalMap[VersionChecker.VersionCheckStatus.SELF_CERTIFCATE_INVALID_SIGN.ordinal()] = 1;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                OrdinalMap[VersionChecker.VersionCheckStatus.SELF_CERTIFCATE_CERTIFICATE_EXPIRED.ordinal()] = 2;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                OrdinalMap[VersionChecker.VersionCheckStatus.SELF_CERTIFICATE_EXPIRED.ordinal()] = 3;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                OrdinalMap[VersionChecker.VersionCheckStatus.SELF_CONSTRAINT_RESULT_FALSE.ordinal()] = 4;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                OrdinalMap[VersionChecker.VersionCheckStatus.ISSUER_CERTIFICATE_NOT_FOUND.ordinal()] = 5;
            }
            catch (NoSuchFieldError)
            {
            }
            try
            {
                OrdinalMap[VersionChecker.VersionCheckStatus.ENGINE_ERROR.ordinal()] = 6;
            }
            catch (NoSuchFieldError)
            {
            }
        }
    }
}
