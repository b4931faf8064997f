namespace ralvoNor.utils
{
    /// <summary>
    /// User-facing texts of the certificate managers.
    /// </summary>
    public static class AppStrings
    {
        public static class ErrorStrings
        {
            public const string CouldNotDetectSmartCard = "Akıllı kart algılanamadı";
            public const string RefreshCertificateError = "Sertifikalar yüklenirken hata oluştu";
        }
    }
}
