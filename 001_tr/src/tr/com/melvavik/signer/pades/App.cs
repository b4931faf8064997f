/*
 * Command-line entry point that loads a PDF, fills an App instance with signing settings taken
 * from positional arguments or built-in defaults, and hands it to the Upgrade singleton. The
 * handler then creates an LT signature and validates the returned bytes. The Base64 of the
 * signature reaches standard output only when validation reports no invalid results. setAppData
 * runs before createAndReturnLT, so the handler already holds the settings when it signs. Java
 * exceptions raised anywhere in this flow are printed rather than propagated.
 */
using System;
using java.nio.file;
using tr.gov.galrebex.renvevik.raldevia.api.common;

namespace tr.com.melvavik.signer.pades
{
    public class App : java.lang.Object
    {
        public static String GetRootDir()
        {
            // user.dir is the JVM's working directory, so every path MapPath builds depends on
            // where the process was started.
            String rootPath = java.lang.System.getProperty("user.dir");
            return rootPath;
        }

        /// <summary>
        /// Settings bag handed whole to the handler through setAppData; main fills every field
        /// before the handler is used.
        /// </summary>
        public byte[] INPUT_FILE;
        public String PIN;
        public String BASEDIRSTATIC;
        public String SIGNATURECONFIGPATH;
        public String CARDNAME;
        public String SLOTID;
        public String CERTIFICATESERIAL;
        public bool IS_QUALIFIED;
        public String IS_TEST;
        public String VALIDATE;

        /// <summary>
        /// Forces a leading backslash and appends the result to the working directory, e.g.
        /// "testdata" becomes root + "\testdata". An empty string throws in Substring, and null
        /// throws on access.
        /// </summary>
        public static String MapPath(String path)
        {
            if (path.Substring(0, 1) != @"\")
                path = @"\" + path;

            return GetRootDir() + path;
        }

        public static void main(String[] args)
        {
            try
            {
                // Accepts either no arguments, which selects all defaults, or at least ten; any
                // count from 1 to 9 is rejected.
                if (args.Length > 0 && args.Length < 10)
                {
                    throw new RALDEVIAException("Eksik parametre girişi yaptınız. Lütfen parametrelerinizi kontrol ediniz.");
                }
                App parameters = new App();

                // A newly constructed App has no input bytes yet, so this branch loads the sample
                // PDF from the test-data folder.
                if (parameters.INPUT_FILE == null)
                {
                    Path inputPath = Paths.get(MapPath("/testdata/sample.pdf"));
                    parameters.INPUT_FILE = Files.readAllBytes(inputPath);
                }

                // Each setting reads its own position, 2 through 9, and falls back to a default
                // when the array is shorter; after the guard above, that happens only for an empty
                // array.
                parameters.PIN = (args.Length > 2) ? args[2] : "<PIN>";
                parameters.BASEDIRSTATIC = (args.Length > 3) ? args[3] : MapPath("/testdata/");
                parameters.SIGNATURECONFIGPATH = (args.Length > 4) ? args[4] : MapPath("/testdata/");
                parameters.CARDNAME = (args.Length > 5) ? args[5] : "SAFENET";
                parameters.SLOTID = (args.Length > 6) ? args[6] : "0";
                parameters.CERTIFICATESERIAL = (args.Length > 7) ? args[7] : "3230512384";
                parameters.IS_TEST = (args.Length > 8) ? args[8] : "1";
                parameters.VALIDATE = (args.Length > 9) ? args[9] : "1";
                // Qualified signing is the inverse of the test flag: only the exact string "1"
                // selects non-qualified, so the default gives false.
                parameters.IS_QUALIFIED = (parameters.IS_TEST == "1") ? false : true;

                tr.com.melvavik.signer.pades.upgrades.Upgrade requestHandler = tr.com.melvavik.signer.pades.upgrades.Upgrade.GetInstance();
                requestHandler.setAppData(parameters);

                byte[] signature = requestHandler.createAndReturnLT();

                // A non-empty invalid-result list ends main silently, with nothing printed.
                if (requestHandler.validateLTByByteArray(signature).getInvalidValidationResults().size() == 0)
                {
                    java.lang.System.@out.println(Convert.ToBase64String(signature));
                }
                else
                {
                    return;
                }
            }
            catch (Exception e)
            {
                // Non-Java exceptions map to null and are rethrown unchanged; Java ones are
                // printed to standard output and swallowed.
                java.lang.Exception ex = ikvm.runtime.Util.mapException(e) as java.lang.Exception;
                if (ex == null)
                    throw;
                java.lang.System.@out.println(ex.ToString());
                ex.printStackTrace();
            }
        }
    }
}
