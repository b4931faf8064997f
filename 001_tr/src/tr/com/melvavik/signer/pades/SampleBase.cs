using System;

namespace tr.com.melvavik.signer.pades
{
    /// <summary>
    /// Base of the samples: the folder that holds testdata/ and config/ (the working directory), and
    /// the PIN and qualified flag of the run, taken from the App that Upgrade.setAppData was handed.
    /// </summary>
    public class SampleBase : java.lang.Object
    {
        internal static App Parameters = new App();

        public static String getRootDir()
        {
            return java.lang.System.getProperty("user.dir");
        }

        public static bool isQualified()
        {
            return Parameters.IS_QUALIFIED;
        }

        public static String getPin()
        {
            return Parameters.PIN;
        }
    }
}
