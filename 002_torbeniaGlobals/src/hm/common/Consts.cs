namespace hm.common
{
    public static class Consts
    {
        /// <summary>
        /// The integrator's own identity (its tax number and its GİB PK alias). They are
        /// installation settings, read from the application's appSettings.
        /// </summary>
        public static class Integrator
        {
            public static string Identifier
            {
                get { return System.Configuration.ConfigurationManager.AppSettings["Integrator.Identifier"]; }
            }

            public static string SeltatiaAliasPk
            {
                get { return System.Configuration.ConfigurationManager.AppSettings["Integrator.SeltatiaAliasPk"]; }
            }
        }
    }
}
