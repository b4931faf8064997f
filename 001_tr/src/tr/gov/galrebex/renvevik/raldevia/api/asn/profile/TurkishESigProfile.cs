using System;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.profile
{
    /// <summary>
    /// The Turkish electronic signature usage profiles (P1 to P4), named by their policy OIDs
    /// under the national arc 2.16.792.1.61.0.1.5070.3. The profile documents themselves are not
    /// part of the project, so getDigestofProfile has no document to digest.
    /// </summary>
    [Serializable]
    public sealed class TurkishESigProfile : java.lang.Object
    {
        public static readonly TurkishESigProfile P1_1 = new TurkishESigProfile("P1_1", 0, new int[] { 2, 16, 792, 1, 61, 0, 1, 5070, 3, 1, 1 });
        public static readonly TurkishESigProfile P2_1 = new TurkishESigProfile("P2_1", 1, new int[] { 2, 16, 792, 1, 61, 0, 1, 5070, 3, 2, 1 });
        public static readonly TurkishESigProfile P3_1 = new TurkishESigProfile("P3_1", 2, new int[] { 2, 16, 792, 1, 61, 0, 1, 5070, 3, 3, 1 });
        public static readonly TurkishESigProfile P4_1 = new TurkishESigProfile("P4_1", 3, new int[] { 2, 16, 792, 1, 61, 0, 1, 5070, 3, 4, 1 });

        private readonly string mName;
        private readonly int mOrdinal;
        private readonly int[] mOid;

        private TurkishESigProfile(string aName, int aOrdinal, int[] aOid)
        {
            mName = aName;
            mOrdinal = aOrdinal;
            mOid = aOid;
        }

        public static TurkishESigProfile[] values()
        {
            return new TurkishESigProfile[] { P1_1, P2_1, P3_1, P4_1 };
        }

        public string name()
        {
            return mName;
        }

        public int ordinal()
        {
            return mOrdinal;
        }

        public int[] getOid()
        {
            return (int[])mOid.Clone();
        }

        /// <summary>The profile whose policy OID is aPolicyOid, or null for any other policy.</summary>
        public static TurkishESigProfile getSignatureProfile(int[] aPolicyOid)
        {
            if (aPolicyOid == null)
            {
                return null;
            }
            foreach (TurkishESigProfile profile in values())
            {
                if (profile.mOid.Length == aPolicyOid.Length && System.Linq.Enumerable.SequenceEqual(profile.mOid, aPolicyOid))
                {
                    return profile;
                }
            }
            return null;
        }

        /// <summary>
        /// The digest of the profile document with the given digest algorithm. The documents are
        /// not in the project, so there is nothing to digest: the result is null.
        /// </summary>
        public byte[] getDigestofProfile(int[] aDigestAlgOid)
        {
            return null;
        }

        public override string toString()
        {
            return mName;
        }
    }
}
