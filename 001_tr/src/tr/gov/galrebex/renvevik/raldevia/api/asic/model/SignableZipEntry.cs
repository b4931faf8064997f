/*
 * Exposes one entry of an open zip archive as a signable item, so a signature can cover the
 * entry's bytes and refer to it by the entry's name. Content is read from the archive anew on each
 * getContent call, so the ZipFile must stay open while the entry is in use.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.impl;
using Object = java.lang.Object;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.model
{
    public class SignableZipEntry : BaseSignable
    {
        public SignableZipEntry(java.util.zip.ZipFile aFile, java.util.zip.ZipEntry aEntry)
        {
            this.zipFile = aFile;
            this.zipEntry = aEntry;
        }

        [Throws(new string[]
        {
            "tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
        })]
        public override java.io.InputStream getContent()
        {
            try
            {
                return zipFile.getInputStream(zipEntry);
            }
            catch (Exception ex)
            {
                // Failures while opening the entry's stream are mapped into the Java exception
                // hierarchy; a mapped failure is wrapped in SignatureException, and one that does
                // not map is rethrown unchanged.
                java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (mapped == null)
                {
                    throw;
                }

                throw new SignatureException(mapped);
            }
        }

        public override string getURI()
        {
            // The entry's path inside the archive serves as its reference URI.
            return zipEntry.getName();
        }

        public override string getMimeType()
        {
            return null;
        }

        /// <summary>
        /// Both fields are set only by the constructor and are not checked for null.
        /// </summary>
        private java.util.zip.ZipFile zipFile;

        private java.util.zip.ZipEntry zipEntry;
    }
}
