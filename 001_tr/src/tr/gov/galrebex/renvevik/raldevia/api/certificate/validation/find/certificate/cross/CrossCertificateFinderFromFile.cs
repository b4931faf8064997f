/*
 * Collects ECertificates from two optional configured locations: a single file named by one
 * parameter and every regular file in a directory named by another. Both paths pass through
 * PathUtil.getRawPath before use. A certificate that fails to load is logged and skipped.
 * Subdirectories are not searched. The list is empty when mParameters is null or neither parameter
 * is set.
 */
using System;
using IKVM.Runtime;
using ikvm.@internal;
using java.io;
using java.util;
using org.slf4j;

using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate.cross
{
    /// <summary>
    /// Find certificate from File
    /// </summary>
    public class CrossCertificateFinderFromFile : CrossCertificateFinder
    {
        private static readonly Logger logger;
        private static readonly string[] texts;

        static CrossCertificateFinderFromFile()
        {
            // One key is shared by all five strings, each decoded once at class initialisation;
            // entries 3 and 4 are parameter names, 0 and 2 wrap a path in an error message, and 1
            // is the directory-entry error message.
            int[] key = new int[] { 26, 72, 1, 77, 55 };
            texts = new string[]
            {
                Decode("^'r4V~)om\u001F", key),
                Decode("^'r4V~)omD\u007F:u$Qs#`mUs$f$Dsh`!Ćt)l,Sī", key),
                Decode("3hr(En!g$\\{hc$[}!r$\u0017{$İ#Vw)eż", key),
                Decode("~'r4Vc'm8", key),
                Decode("~!{$Y", key)
            };
            logger = LoggerFactory.getLogger(ClassLiteral<CrossCertificateFinderFromFile>.Value);
        }

        private static string Decode(string text, int[] key)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                chars[index] = (char)(chars[index] ^ key[index % key.Length]);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Finds ECertificates in the configured file and folder
        /// </summary>
        /// <returns>List of found ECertificates</returns>
        protected internal override List _findCrossCertificate()
        {
            ArrayList arrayList = new ArrayList();
            // arrayList1 refers to the same list as arrayList, so items added through it are in
            // the returned list.
            ArrayList arrayList1 = arrayList;
            if (this.mParameters != null)
            {
                // texts[3] names the single-file parameter; when it is absent, this branch adds
                // nothing.
                string pPath = this.mParameters.getParameterAsString(texts[3]);

                if (pPath != null)
                {
                    try
                    {
                        // getRawPath runs inside the try, so a failure there is also logged rather
                        // than thrown.
                        pPath = PathUtil.getRawPath(pPath);
                        ArrayList arrayList2 = arrayList1;
                        ECertificate eCertificate = new ECertificate(new File(pPath));
                        arrayList2.add((object)eCertificate);
                    }
                    catch (Exception arg_CB_0)
                    {
                        java.lang.Exception exc = ByteCodeHelper.MapException<java.lang.Exception>(arg_CB_0, ByteCodeHelper.MapFlags.None);
                        if (exc == null)
                        {
                            throw;
                        }
                        // The message is texts[0], then the path, then texts[2]; the path is the
                        // converted one if getRawPath succeeded, otherwise the configured value.
                        logger.error(new java.lang.StringBuilder().append(texts[0]).append(pPath).append(texts[2]).toString(), exc);
                    }
                }
            }
            if (this.mParameters != null)
            {
                // texts[4] names the directory parameter; here getRawPath and the directory
                // listing sit outside any try, so their exceptions reach the caller.
                string pPath = this.mParameters.getParameterAsString(texts[4]);
                if (pPath != null)
                {
                    pPath = PathUtil.getRawPath(pPath);
                    File directory = new File(pPath);
                    // File.list returns null when the path is not a directory or cannot be read,
                    // and the null check then skips the loop.
                    string[] fileNames = directory.list();
                    if (fileNames != null)
                    {
                        for (int num = 0; num < fileNames.Length; num++)
                        {
                            string fileName = fileNames[num];
                            File file = new File(new java.lang.StringBuilder().append((object)directory).append(File.separator).append(fileName).toString());
                            // Entries that are not regular files, such as subdirectories, are
                            // skipped without recursion.
                            if (file.isFile())
                            {
                                try
                                {
                                    arrayList1.add(new ECertificate(file));
                                }
                                catch (Exception arg_219_0)
                                {
                                    java.lang.Exception exc2 = ByteCodeHelper.MapException<java.lang.Exception>(arg_219_0, ByteCodeHelper.MapFlags.None);
                                    if (exc2 == null)
                                    {
                                        throw;
                                    }
                                    // Unlike the single-file case, this message does not include
                                    // the failing file's name.
                                    logger.error(texts[1], exc2);
                                }
                            }
                        }
                    }
                }
            }
            // The single file comes first, followed by directory entries in the order File.list
            // returned them, which is not guaranteed to be sorted.
            return arrayList;
        }
    }
}
