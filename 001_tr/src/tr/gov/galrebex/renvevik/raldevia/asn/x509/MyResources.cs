namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    /// <summary>
    /// Element names X520OrganizationName prints. Their text is hidden and not recovered here, so
    /// the fields stay unset.
    /// </summary>
    internal static class MyResources
    {
        public static string L0;
        public static string L1;
        public static string L2;
        public static string L3;
        public static string L4;
        public static string L5;
        public static string L6;
        public static string L7;
        public static string L8;
        public static string L9;
        public static string L10;
        public static string L11;
    }
}
