/*
 * Builds a table that maps each AsymmetricAlg ordinal to a case number: 1, 2 or 3 for pgs, pgt and
 * pgu, and 0 for every other constant. The static constructor fills it once. Each entry is
 * guarded, so a constant that is missing leaves its slot at 0.
 */
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu
{
    internal class AsymmetricAlgOrdinalMap : java.lang.Object
    {
        internal static int[] OrdinalMap;

        static AsymmetricAlgOrdinalMap()
        {
            OrdinalMap = new int[AsymmetricAlg.values().Length];
            try
            {
                OrdinalMap[AsymmetricAlg.pgs.ordinal()] = 1;
            }
            catch (java.lang.NoSuchFieldError)
            {
            }
            try
            {
                OrdinalMap[AsymmetricAlg.pgt.ordinal()] = 2;
            }
            catch (java.lang.NoSuchFieldError)
            {
            }
            try
            {
                OrdinalMap[AsymmetricAlg.pgu.ordinal()] = 3;
            }
            catch (java.lang.NoSuchFieldError)
            {
            }
        }
    }
}
