/*
 * Builds a table that turns each CertificateStatus ordinal into a small case number from 1 to 5,
 * filled once by the static constructor. A lookup indexes OrdinalMap with a status's ordinal(),
 * and any status not listed keeps 0.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate
{
    [Modifiers(Modifiers.Synthetic | Modifiers.Super)]
    internal class CertificateStatusOrdinalMap : java.lang.Object
    {
        /// <summary>
        /// Sized to the enum's constant count so every ordinal is a valid index, with all slots
        /// starting at 0.
        /// </summary>
        [Modifiers(Modifiers.Static | Modifiers.Final)]
        internal static readonly int[] OrdinalMap;

        /// <summary>
        /// Has an empty body, but calling it runs the static constructor first if it has not run
        /// yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void DoNothing()
        {
        }

        static CertificateStatusOrdinalMap()
        {
            OrdinalMap = new int[CertificateStatus.values().Length];
            // Each entry has its own try, so a NoSuchFieldError for one constant skips only that
            // entry and the rest are still mapped.
            try
            {
                OrdinalMap[CertificateStatus.mxy.ordinal()] = 1;
            }
            catch (System.Exception ex) when (ByteCodeHelper.MapException<NoSuchFieldError>(ex, ByteCodeHelper.MapFlags.Unused) != null)
            {
                // The status is missing from this enum version; it stays unmapped.
            }
            try
            {
                OrdinalMap[CertificateStatus.myc.ordinal()] = 2;
            }
            catch (System.Exception ex3) when (ByteCodeHelper.MapException<NoSuchFieldError>(ex3, ByteCodeHelper.MapFlags.Unused) != null)
            {
            }
            try
            {
                OrdinalMap[CertificateStatus.mxz.ordinal()] = 3;
            }
            catch (System.Exception ex5) when (ByteCodeHelper.MapException<NoSuchFieldError>(ex5, ByteCodeHelper.MapFlags.Unused) != null)
            {
            }
            try
            {
                OrdinalMap[CertificateStatus.mya.ordinal()] = 4;
            }
            catch (System.Exception ex7) when (ByteCodeHelper.MapException<NoSuchFieldError>(ex7, ByteCodeHelper.MapFlags.Unused) != null)
            {
            }
            try
            {
                // The slot at myb's ordinal gets 5, the last case number.
                OrdinalMap[CertificateStatus.myb.ordinal()] = 5;
            }
            catch (System.Exception ex9) when (ByteCodeHelper.MapException<NoSuchFieldError>(ex9, ByteCodeHelper.MapFlags.Unused) != null)
            {
            }
        }
    }
}
