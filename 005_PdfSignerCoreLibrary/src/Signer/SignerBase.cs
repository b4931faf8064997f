/*
 * Loads the library license from lisans\lisans.xml under the LicensePath setting each time a
 * signer is constructed; a rejected license is only written to the console, and construction goes
 * on.
 */
using PdfSignerCoreLibrary.Helper;
using System;
using System.IO;
using FileInputStream = java.io.FileInputStream;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;

namespace PdfSignerCoreLibrary.Signer
{
    public class SignerBase
    {
        public SignerBase()
        {
            var licenseFile = Path.Combine(ConfigHelper.AppSetting("LicensePath"), @"lisans\lisans.xml");
            var licenseResult = LicenseUtil.setLicenseXml(new FileInputStream(licenseFile));
            if (!licenseResult)
            {
                Console.WriteLine("Lisans okunamadı");
            }
        }
    }
}
