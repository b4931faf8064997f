namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms
{
    /// <summary>
    /// Object identifier values of the algorithms module (ANSI X9.62 / RFC 3279, RFC 5754) that the
    /// callers read; each value is the one the caller's use identifies.
    /// </summary>
    public class _algorithmsValues : java.lang.Object
    {
        /// <summary>prime-field ::= { id-fieldType 1 } = 1.2.840.10045.1.1 (field type of a curve over GF(p)).</summary>
        public static int[] kps = { 1, 2, 840, 10045, 1, 1 };

        /// <summary>characteristic-two-field ::= { id-fieldType 2 } = 1.2.840.10045.1.2 (field type of a curve over GF(2^m)).</summary>
        public static int[] kpu = { 1, 2, 840, 10045, 1, 2 };

        /// <summary>tpBasis ::= { id-characteristic-two-basis 2 } = 1.2.840.10045.1.2.3.2 (trinomial basis).</summary>
        public static int[] kpx = { 1, 2, 840, 10045, 1, 2, 3, 2 };

        /// <summary>ppBasis ::= { id-characteristic-two-basis 3 } = 1.2.840.10045.1.2.3.3 (pentanomial basis).</summary>
        public static int[] kpy = { 1, 2, 840, 10045, 1, 2, 3, 3 };

        /// <summary>id-ecPublicKey ::= { id-publicKeyType 1 } = 1.2.840.10045.2.1.</summary>
        public static int[] kqa = { 1, 2, 840, 10045, 2, 1 };

        /// <summary>id-sha256 = 2.16.840.1.101.3.4.2.1, the default hash of ESSCertIDv2 (RFC 5035).</summary>
        public static int[] krj = { 2, 16, 840, 1, 101, 3, 4, 2, 1 };

        internal _algorithmsValues()
        {
        }
    }
}
