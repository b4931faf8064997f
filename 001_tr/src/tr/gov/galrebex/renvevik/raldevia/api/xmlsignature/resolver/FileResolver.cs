/*
 * Decides whether a URI reference names a local file, and opens it as a document. isResolvable
 * rejects null, empty and '#' references and one decoded prefix. It accepts at once any URI or
 * base URI that starts with a second decoded prefix, and otherwise checks the file system for a
 * few candidate paths. resolve tries a longer chain of candidate paths and wraps the first one
 * that exists in a FileDocument. Log and error texts come from a static table, which the static
 * constructor decodes once before it creates the logger.
 */
using System;
using java.io;

using Context   = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context;
using IResolver = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver.IResolver;
using Document     = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document;
using FileDocument = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.FileDocument;
using URI       = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.URI;
using I18n       = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n;

using Logger = org.slf4j.Logger;
using LoggerFactory = org.slf4j.LoggerFactory;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver
{
    public class FileResolver : java.lang.Object, IResolver
    {
        /// <summary>
        /// Set once in the static constructor and shared by all instances.
        /// </summary>
        private static Logger logger;

        /// <summary>
        /// Indexes in use: 0 is the translated error template, 1 is a regex pattern used in
        /// resolve, 4 is the accept prefix, 6 is the reject prefix, and the rest are debug texts.
        /// </summary>
        private static readonly string[] messages;

        public FileResolver()
        {
        }

        public virtual bool isResolvable(string aURI, Context aBaglam)
        {
            if (aURI == null)
            {
                return false;
            }
            if (aURI.Equals(""))
            {
                return false;
            }
            // A leading '#' marks a same-document fragment, which this resolver leaves to others.
            if (aURI[0] == '#')
            {
                return false;
            }
            if (aURI.StartsWith(messages[6], StringComparison.Ordinal))
            {
                return false;
            }
            string baseUriStr = aBaglam.getBaseURIStr();
            if (logger.isDebugEnabled())
            {
                logger.debug(messages[5] + baseUriStr + "'");
            }
            try
            {
                if (logger.isDebugEnabled())
                {
                    logger.debug(messages[2] + aURI);
                }
                // A prefix match on either string returns true without any existence check, so
                // resolve can still fail for such a URI.
                if (aURI.StartsWith(messages[4], StringComparison.Ordinal) || baseUriStr.StartsWith(messages[4], StringComparison.Ordinal))
                {
                    if (logger.isDebugEnabled())
                    {
                        logger.debug(messages[7] + aURI);
                    }
                    return true;
                }
                // The candidates are tried in order: the raw URI as a path, then the base URI
                // string joined with the URI, then the URI resolved against the base URI.
                File file = new File(aURI);
                if (file.exists())
                {
                    return true;
                }
                // For example, base "dir" and URI "a.xml" give "dir" + separator + "a.xml".
                file = new File(baseUriStr + File.separator + aURI);
                if (file.exists())
                {
                    return true;
                }
                URI anURI = new URI(aBaglam.getBaseURI(), aURI);
                file = new File(anURI.toString());
                if (file.exists())
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            // Reached when no candidate exists or a probe threw, since the empty catch turns any
            // exception into false.
            logger.debug(messages[3]);
            return false;
        }

        public virtual Document resolve(string aURI, Context aContext)
        {
            try
            {
                File file = new File(aURI);
                if (!file.exists())
                {
                    file = new File(aContext.getBaseURIStr() + File.separator + aURI);
                }
                if (!file.exists())
                {
                    // replaceAll treats messages[1] as a regular expression and replaces each
                    // match in the base URI's path with a space.
                    file = new File(java.lang.String.instancehelper_replaceAll(aContext.getBaseURI().getPath(), messages[1], " ") + File.separator + aURI);
                }
                if (!file.exists())
                {
                    URI anURI = new URI(aContext.getBaseURI(), aURI);
                    file = new File(anURI.toString());
                    if (!file.exists())
                    {
                        // Last try: the scheme-specific part, which drops the scheme and its
                        // colon.
                        file = new File(anURI.getSchemeSpecificPart());
                        if (!file.exists())
                        {
                            throw new IOException(I18n.translate(messages[0], new object[] { aURI }));
                        }
                    }
                }
                return new FileDocument(file, (string)null);
            }
            catch (Exception e)
            {
                // Every failure, including the IOException thrown above, is logged with its
                // exception and then replaced by a new IOException carrying the same translated
                // message.
                logger.error(I18n.translate(messages[0], new object[] { aURI }), e);
                throw new IOException(I18n.translate(messages[0], new object[] { aURI }));
            }
        }

        public static void main(string[] args)
        {
        }

        /// <summary>
        /// XORs each char with a key chosen by position modulo 5 (15, 74, 125, 60, 1). For example,
        /// index 7 gives 7 % 5 = 2, so key 125. Applying it twice returns the input. The result is
        /// interned.
        /// </summary>
        private static string Decode(string encoded)
        {
            char[] chars = encoded.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 15;
                        break;
                    case 1:
                        key = 74;
                        break;
                    case 2:
                        key = 125;
                        break;
                    case 3:
                        key = 60;
                        break;
                    default:
                        key = 1;
                        break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }

        static FileResolver()
        {
            // Must be filled before any instance method runs, because isResolvable and resolve
            // index into this table.
            messages = new string[]
            {
                Decode("}/\u000ESmy/\u000F\u0012bn$\tnd|%\u0011JdZ8\u0014"),
                Decode("*xM"),
                Decode("Fj\n]r/+\u000EWdkj\nTd{\"\u0018N!Fj\u001E]o/8\u0018Onc<\u0018\u001C"),
                Decode("M?\t\u001CH/)\u001CR&{"),
                Decode("i#\u0011Y;"),
                Decode("M+\u000EY!z8\u0014\u001Ch|jZ"),
                Decode("g>\tL;"),
                Decode("Fj\u000EH`{/]Hin>]u!l+\u0013\u001Csj9\u0012Pwjj")
            };
            logger = LoggerFactory.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(FileResolver).TypeHandle));
        }
    }
}
