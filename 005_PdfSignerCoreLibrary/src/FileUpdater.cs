/*
 * Downloads the certificate store XML from a configured address, or the built-in default, into
 * sertifika deposu\.sertifikadeposu\SertifikaDeposu.xml under the configured folder or the
 * application base directory.
 */
using PdfSignerCoreLibrary.Helper;
using System;
using System.IO;
using System.Net;

namespace PdfSignerCoreLibrary
{
    public class FileUpdater
    {
        public static void UpdateSertifikaDeposu()
        {
            string remoteAddress = ConfigHelper.AppSetting("SertifikaDeposuRemoteAddress") ??
                                   "https://www.kamusm.gov.tr/depo/xml/XmlDepo.xml";
            // The ?? fallback only covers a missing key, which gives null; a key set to an empty
            // string keeps the empty value.
            string localAddress = ConfigHelper.AppSetting("SertifikaDeposuLocalAddress") ?? AppDomain.CurrentDomain.BaseDirectory;
            string localPath = Path.Combine(localAddress, "sertifika deposu\\.sertifikadeposu\\SertifikaDeposu.xml");
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(remoteAddress, localPath);
            }
        }
    }
}
