/*
 * Shared base for the PAdES samples: it fixes the test-data folder and sample PDF once per process
 * and builds a fresh signing context, loaded with the signature config, for each caller.
 */
using System;
using java.io;
using tr.gov.galrebex.renvevik.raldevia.api.pades;
using tr.gov.galrebex.renvevik.raldevia.api.signature.config;

namespace tr.com.melvavik.signer.pades
{
    /**
     * Simple sample base for PDF samples. If a PDF sample needs to be created, this class
     * can be the starting point.
     */
    public class PadesSampleBase : SampleBase
    {
        private static String testDataFolder;
        private static File testFile;

        /// <summary>
        /// If building these paths throws a Java exception, it is printed and swallowed, leaving
        /// both fields null for every subclass; other exceptions propagate out of type
        /// initialization.
        /// </summary>
        static PadesSampleBase()
        {
            try
            {
                testDataFolder = getRootDir() + "/testdata/";
                testFile = new File(testDataFolder + "sample.pdf");
            }
            catch (Exception e)
            {
                java.lang.Exception ex = ikvm.runtime.Util.mapException(e) as java.lang.Exception;
                if (ex == null)
                    throw;
                ex.printStackTrace();
            }
        }

        /// <summary>
        /// Returns a new context on every call, with the test-data folder as its base URI and the
        /// XML signature config loaded from the config folder under the root.
        /// </summary>
        protected internal virtual PAdESContext createContext()
        {

            PAdESContext context = new PAdESContext(new File(testDataFolder).toURI());
            context.setConfig(new Config(getRootDir() + "/config/raldevia-signature-config.xml"));

            return context;
        }

        protected internal virtual String getTestDataFolder()
        {
            return testDataFolder;
        }

        protected internal virtual File getTestFile()
        {
            return testFile;
        }
    }
}
