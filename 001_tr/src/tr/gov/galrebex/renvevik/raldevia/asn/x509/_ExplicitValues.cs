namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    /// <summary>
    /// Object identifier values of the explicitly tagged PKIX module (RFC 5280 appendix A.1) that
    /// other classes take their arcs from.
    /// </summary>
    public class _ExplicitValues : java.lang.Object
    {
        /// <summary>id-ad-ocsp ::= { id-ad 1 } = 1.3.6.1.5.5.7.48.1, the OCSP access method.</summary>
        public static int[] mex = { 1, 3, 6, 1, 5, 5, 7, 48, 1 };

        internal _ExplicitValues()
        {
        }
    }
}
