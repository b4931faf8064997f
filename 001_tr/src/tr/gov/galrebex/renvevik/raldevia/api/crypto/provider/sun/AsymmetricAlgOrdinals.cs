/*
 * Builds a static lookup table that turns an AsymmetricAlg constant's ordinal into a small case
 * number: pgs gives 1, pgt gives 2 and pgu gives 3, while every other constant stays 0.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun {
    [Modifiers(Modifiers.Synthetic | Modifiers.Final | Modifiers.Super)]
    internal class AsymmetricAlgOrdinals : global::java.lang.Object {
        [Modifiers(Modifiers.Static | Modifiers.Final)]
        internal static int[] OrdinalMap;

        static AsymmetricAlgOrdinals() {
            // The table is sized to the number of constants, so any ordinal can index it, and
            // slots that are never assigned keep their default of 0.
            OrdinalMap = new int[AsymmetricAlg.values().Length];
            try {
                OrdinalMap[AsymmetricAlg.pgs.ordinal()] = 1;
            } catch (global::System.Exception ex) {
                // A NoSuchFieldError for a constant the enum lacks is swallowed, which leaves that
                // slot at 0. Any other exception is rethrown.
                if (ByteCodeHelper.MapException<global::java.lang.NoSuchFieldError>(ex, ByteCodeHelper.MapFlags.Unused) == null) {
                    throw;
                }
            }
            try {
                OrdinalMap[AsymmetricAlg.pgt.ordinal()] = 2;
            } catch (global::System.Exception ex) {
                if (ByteCodeHelper.MapException<global::java.lang.NoSuchFieldError>(ex, ByteCodeHelper.MapFlags.Unused) == null) {
                    throw;
                }
            }
            try {
                OrdinalMap[AsymmetricAlg.pgu.ordinal()] = 3;
            } catch (global::System.Exception ex) {
                if (ByteCodeHelper.MapException<global::java.lang.NoSuchFieldError>(ex, ByteCodeHelper.MapFlags.Unused) == null) {
                    throw;
                }
            }
        }
    }
}
