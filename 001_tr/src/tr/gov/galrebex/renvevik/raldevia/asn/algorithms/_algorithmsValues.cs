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

        // Named curves, one for each key size GNUKeyPairGenerator offers (ANSI X9.62 c-TwoCurve and
        // primeCurve arcs 1.2.840.10045.3.0 / 3.1; SEC 2 arc 1.3.132.0 above 256 bits).

        /// <summary>c2pnb163v1 = 1.2.840.10045.3.0.1.</summary>
        public static int[] kqg = { 1, 2, 840, 10045, 3, 0, 1 };

        /// <summary>c2pnb176w1 = 1.2.840.10045.3.0.4.</summary>
        public static int[] kqh = { 1, 2, 840, 10045, 3, 0, 4 };

        /// <summary>c2tnb191v1 = 1.2.840.10045.3.0.5.</summary>
        public static int[] kqk = { 1, 2, 840, 10045, 3, 0, 5 };

        /// <summary>c2pnb208w1 = 1.2.840.10045.3.0.10.</summary>
        public static int[] kqn = { 1, 2, 840, 10045, 3, 0, 10 };

        /// <summary>c2pnb272w1 = 1.2.840.10045.3.0.16.</summary>
        public static int[] kqt = { 1, 2, 840, 10045, 3, 0, 16 };

        /// <summary>c2pnb304w1 = 1.2.840.10045.3.0.17.</summary>
        public static int[] kqu = { 1, 2, 840, 10045, 3, 0, 17 };

        /// <summary>c2tnb359v1 = 1.2.840.10045.3.0.18.</summary>
        public static int[] kqv = { 1, 2, 840, 10045, 3, 0, 18 };

        /// <summary>c2pnb368w1 = 1.2.840.10045.3.0.19.</summary>
        public static int[] kqw = { 1, 2, 840, 10045, 3, 0, 19 };

        /// <summary>c2tnb431r1 = 1.2.840.10045.3.0.20.</summary>
        public static int[] kqx = { 1, 2, 840, 10045, 3, 0, 20 };

        /// <summary>prime192v1 = 1.2.840.10045.3.1.1.</summary>
        public static int[] kra = { 1, 2, 840, 10045, 3, 1, 1 };

        /// <summary>prime239v1 = 1.2.840.10045.3.1.4.</summary>
        public static int[] krd = { 1, 2, 840, 10045, 3, 1, 4 };

        /// <summary>prime256v1 = 1.2.840.10045.3.1.7.</summary>
        public static int[] kre = { 1, 2, 840, 10045, 3, 1, 7 };

        /// <summary>secp384r1 = 1.3.132.0.34.</summary>
        public static int[] ksm = { 1, 3, 132, 0, 34 };

        /// <summary>secp521r1 = 1.3.132.0.35.</summary>
        public static int[] ksp = { 1, 3, 132, 0, 35 };

        /// <summary>sect571r1 = 1.3.132.0.39.</summary>
        public static int[] ksr = { 1, 3, 132, 0, 39 };

        /// <summary>id-sha256 = 2.16.840.1.101.3.4.2.1, the default hash of ESSCertIDv2 (RFC 5035).</summary>
        public static int[] krj = { 2, 16, 840, 1, 101, 3, 4, 2, 1 };

        internal _algorithmsValues()
        {
        }
    }
}
