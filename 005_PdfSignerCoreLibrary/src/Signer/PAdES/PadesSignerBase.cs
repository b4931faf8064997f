/*
 * Holds one PAdESContext for the whole process, built on the first request from
 * config\raldevia-signature-config.xml under the SignerConfigurationPath setting and returned
 * unchanged afterwards. As a SignerBase, each derived signer also loads the license when it is
 * constructed.
 */
using PdfSignerCoreLibrary.Helper;
using tr.gov.galrebex.renvevik.raldevia.api.pades;
using tr.gov.galrebex.renvevik.raldevia.api.signature.config;
using System.IO;
using tr.gov.galrebex.renvevik.raldevia.api.signature;

namespace PdfSignerCoreLibrary.Signer.PAdES
{
    public class PadesSignerBase : SignerBase
    {
        private static PAdESContext _padesContext;
        private static object _lockObject = new object();

        public static PAdESContext GetInstance()
        {
            // The lock lets only one thread create and configure the context, so every caller gets
            // the same instance.
            lock (_lockObject)
            {
                if (_padesContext == null)
                {
                    var configPath = Path.Combine(ConfigHelper.AppSetting("SignerConfigurationPath"), @"config\raldevia-signature-config.xml");
                    _padesContext = new PAdESContext();
                    _padesContext.setConfig(new Config(configPath));
                }
                return _padesContext;
            }
        }
    }
}
