/*
 * Fetches the document behind a URI over a URL connection and wraps its stream, content type and
 * absolute URI in a StreamingDocument. isResolvable decides whether a URI belongs to this
 * resolver, by the URI's own prefix or by its base URI's prefix. resolve then builds the absolute
 * URI from the context's base, opens the connection and returns the stream. When the context's
 * HTTP config gives a proxy host and port, three JVM-wide system properties are overwritten for
 * the call and put back in the finally block. All property, header and log texts come from the
 * static Texts array, which Decode fills in the static constructor.
 */
using System;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config;
using URI = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.URI;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver
{
    public class HttpResolver : java.lang.Object, IResolver
    {
        internal static global::org.slf4j.Logger Logger;

        /// <summary>
        /// Each index stands for one fixed property name, header name or message, so reordering
        /// entries changes the text every caller gets.
        /// </summary>
        private static readonly string[] Texts;

        /// <summary>
        /// Opens the URL, sends the request with any configured proxy and basic credentials, and
        /// returns the unread response stream. Any failure surfaces as an IOException carrying only
        /// the translated message.
        /// </summary>
        [ThrowsAttribute(new string[] {
            "java.io.IOException"
        })]
        public virtual document.StreamingDocument resolve(string uri, Context aContext)
        {
            string baseURI = aContext.getBaseURIStr();
            // These are declared outside the try so the finally block can see them. A saved null
            // means the property was unset before the call, and RestoreProperty then clears it
            // instead of setting it.
            bool proxyEnabled = false;
            string systemProperty1 = null;
            string systemProperty2 = null;
            string systemProperty3 = null;
            try
            {
                HttpConfig httpConfig = aContext.getConfig().getHttpConfig();
                string proxyPort = httpConfig.getProxyPort();
                string proxyHost = httpConfig.getProxyHost();
                // The host and the port must both be non-null and non-empty; a host without a port
                // leaves the proxy off and no property is touched.
                if (proxyHost != null && java.lang.String.instancehelper_length(proxyHost) > 0
                    && proxyPort != null && java.lang.String.instancehelper_length(proxyPort) > 0)
                {
                    proxyEnabled = true;
                }

                if (proxyEnabled)
                {
                    if (Logger.isDebugEnabled())
                        Logger.debug(Texts[11] + proxyHost + ":" + proxyPort);
                    // The old values are read before the overwrite below, so the finally block can
                    // restore them.
                    systemProperty1 = java.lang.System.getProperty(Texts[1]);
                    systemProperty2 = java.lang.System.getProperty(Texts[8]);
                    systemProperty3 = java.lang.System.getProperty(Texts[4]);
                    java.lang.System.setProperty(Texts[1], Texts[2]);
                    java.lang.System.setProperty(Texts[8], proxyHost);
                    java.lang.System.setProperty(Texts[4], proxyPort);
                }

                URI absolute = CreateAbsoluteUri(uri, baseURI);
                // The fragment is dropped only from the copy used for the request. The returned
                // document still carries the absolute URI with its fragment.
                URI withoutFragment = new URI(absolute);
                withoutFragment.setFragment(null);
                java.net.URL url = new java.net.URL(withoutFragment.toString());
                java.net.URLConnection urlConnection = url.openConnection();
                // The timeout applies to connecting only; reading the stream is not bounded here.
                urlConnection.setConnectTimeout(httpConfig.getConnectionTimeoutInMilliseconds());

                string proxyUsername = httpConfig.getProxyUsername();
                string proxyPassword = httpConfig.getProxyPassword();
                string proxyAuthorization = null;
                // Proxy credentials are sent only when both are non-empty.
                if (proxyUsername != null && java.lang.String.instancehelper_length(proxyUsername) > 0
                    && proxyPassword != null && java.lang.String.instancehelper_length(proxyPassword) > 0)
                {
                    string str = proxyUsername + ":" + proxyPassword;
                    string basicAuthorizationValue = global::tr.gov.galrebex.renvevik.raldevia.api.common.util.Base64.encode(java.lang.String.instancehelper_getBytes(str));
                    proxyAuthorization = basicAuthorizationValue;
                    urlConnection.setRequestProperty(Texts[5], proxyAuthorization);
                }

                // Reading a header makes this first connection send its request. A header that
                // starts with Texts[3] triggers a second attempt with basic credentials.
                string headerField = urlConnection.getHeaderField(Texts[10]);
                if (headerField != null && java.lang.String.instancehelper_startsWith(headerField, Texts[3]))
                {
                    string username = httpConfig.getBasicAuthenticationUsername();
                    string password = httpConfig.getBasicAuthenticationPassword();
                    // Unlike the proxy check, empty strings pass here; only null skips the retry
                    // and keeps the first connection, whose stream is returned as is.
                    if (username != null && password != null)
                    {
                        // A fresh connection is needed because request properties cannot be added
                        // to a connection that has already sent its request. Its timeout and proxy
                        // header must therefore be set again.
                        urlConnection = url.openConnection();
                        urlConnection.setConnectTimeout(httpConfig.getConnectionTimeoutInMilliseconds());
                        if (proxyAuthorization != null)
                            urlConnection.setRequestProperty(Texts[5], proxyAuthorization);
                        string str1 = username + ":" + password;
                        string str2 = global::tr.gov.galrebex.renvevik.raldevia.api.common.util.Base64.encode(java.lang.String.instancehelper_getBytes(str1));
                        urlConnection.setRequestProperty(Texts[7], Texts[9] + str2);
                    }
                }

                // Any error status surfaces from getInputStream, which throws into the catch
                // below.
                string contentType = urlConnection.getHeaderField(Texts[0]);
                java.io.InputStream inputStream = urlConnection.getInputStream();
                document.StreamingDocument streamingDocument = new document.StreamingDocument(inputStream, absolute.toString(), contentType, null);

                return streamingDocument;
            }
            catch (Exception ex)
            {
                // IKVM maps the .NET exception to its Java form. If no mapping exists, the
                // original is rethrown untouched and is not logged.
                java.lang.Exception exception = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (exception == null)
                    throw;
                Logger.error(util.I18n.translate(Texts[6], new object[] { uri }), exception);
                // The mapped exception goes only to the log; the thrown IOException holds just the
                // translated message with the URI.
                throw new java.io.IOException(util.I18n.translate(Texts[6], new object[] { uri }));
            }
            finally
            {
                // The proxy properties set above are put back, or cleared if they were unset.
                if (proxyEnabled)
                {
                    RestoreProperty(Texts[1], systemProperty1);
                    RestoreProperty(Texts[8], systemProperty2);
                    RestoreProperty(Texts[4], systemProperty3);
                }
            }
        }

        /// <summary>
        /// Takes a value saved before the overwrite; null means the key did not exist before and
        /// must be removed, not set.
        /// </summary>
        private static void RestoreProperty(string key, string value)
        {
            if (value != null)
                java.lang.System.setProperty(key, value);
            else
                java.lang.System.clearProperty(key);
        }

        [ThrowsAttribute(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.URI$MalformedURIException"
        })]
        private URI CreateAbsoluteUri(string relativeUri, string baseUri)
        {
            // Both a null base and an empty base parse the URI alone, so a relative URI with no
            // base reaches the URI constructor as is.
            if (baseUri == null || java.lang.String.instancehelper_equals("", (object)baseUri))
                return new URI(relativeUri);
            return new URI(new URI(baseUri), relativeUri);
        }

        public virtual bool isResolvable(string aURI, Context aBaglam)
        {
            // The null check must run first, and the empty check must come before charAt(0), which
            // would fail on an empty string. For example, "#sig" is rejected as a same-document
            // reference.
            if (aURI == null)
            {
                global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver.HttpResolver.Logger.debug(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver.HttpResolver.Texts[17]);
                return false;
            }
            else if (global::java.lang.String.instancehelper_equals(aURI, (object)"") || global::java.lang.String.instancehelper_charAt(aURI, 0) == '#')
            {
                global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver.HttpResolver.Logger.debug(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver.HttpResolver.Texts[12]);
                return false;
            }
            else
            {
                if (global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver.HttpResolver.Logger.isDebugEnabled())
                    global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver.HttpResolver.Logger.debug(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver.HttpResolver.Texts[14] + aURI);
                string baseURIStr = aBaglam.getBaseURIStr();
                // Either the URI or the base URI having the prefix is enough. A relative "doc.xml"
                // is accepted when the base starts with Texts[16], and CreateAbsoluteUri later
                // joins the two.
                if (global::java.lang.String.instancehelper_startsWith(aURI, resolver.HttpResolver.Texts[16]) || baseURIStr != null && global::java.lang.String.instancehelper_startsWith(baseURIStr, resolver.HttpResolver.Texts[16]))
                {
                    if (global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver.HttpResolver.Logger.isDebugEnabled())
                        global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver.HttpResolver.Logger.debug(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver.HttpResolver.Texts[13] + aURI);
                    return true;
                }
                else
                {
                    if (global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver.HttpResolver.Logger.isDebugEnabled())
                        global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver.HttpResolver.Logger.debug(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver.HttpResolver.Texts[15] + aURI);
                    return false;
                }
            }
        }

        [ThrowsAttribute(new string[] {
            "java.io.IOException"
        })]
        public virtual document.Document ResolveAsDocument(string uri, Context aContext)
        {
            // Widens the StreamingDocument from resolve to Document, the return type the interface
            // needs.
            return resolve(uri, aContext);
        }

        /// <summary>
        /// The interface's resolve goes through ResolveAsDocument, so overriding either public
        /// method changes the interface path.
        /// </summary>
        document.Document IResolver.resolve(string b, Context c) => ResolveAsDocument(b, c);

        static HttpResolver()
        {
            Texts = new string[]
            {
                Decode("mzz9(@a9\u00194^p"),
                Decode("Fa`=c^g{54}p`"),
                Decode("Zga("),
                Decode("ltg$."),
                Decode("Fa`=c^g{54~zf9"),
                Decode("~g{54\u0003Ta9%Ag}7,Z|{#"),
                Decode("\\pg\"!Xpfc.O{`\u001F(]zx;({g}"),
                Decode("o``%\"\\|n,9Gzz"),
                Decode("Fa`=c^g{54fzg9"),
                Decode("ltg$.\u000E"),
                Decode("yBC`\u000C[a|(#Z|w,9K"),
                Decode("{fqm\"H5\\\u0019\u0019~5d?\"Vl4(#Owx()\u00145"),
                Decode("_`}.&\u000Esu$!\u000Es{?mKxd94\u000E@F\u0004>\u000Etz)mBzw,!\u000Ezz(>"),
                Decode("g5g9,Zp49%Oa4\u0004mMtzm?Kf{!;K5"),
                Decode("g5c,>\u000Etg&(J5c%(Z}q?mg5w,#\u000Egq>\"Bcqm"),
                Decode("g5g9,Zp49%Oa4\u0004mMtzj9\u000Egq>\"Bcqm"),
                Decode("Fa`=w"),
                Decode("_`}.&\u000Esu$!\u00025a?$\u000E()m#[yx")
            };
            // Texts is built before the logger, and both are set before any instance method can
            // run.
            Logger = global::org.slf4j.LoggerFactory.getLogger(ClassLiteral<HttpResolver>.Value);
        }

        /// <summary>
        /// XORs each char with a mask chosen by its position modulo 5: 46, 21 and 20 for positions
        /// 0 to 2, and 77 for positions 3 and 4. For example, index 7 gives 7 % 5 = 2 and mask 20.
        /// The result is interned, so equal texts share one instance.
        /// </summary>
        private static string Decode(string encoded)
        {
            char[] chars = java.lang.String.instancehelper_toCharArray(encoded);
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                switch (index % 5)
                {
                    case 0:
                        mask = 46;
                        break;
                    case 1:
                        mask = 21;
                        break;
                    case 2:
                        mask = 20;
                        break;
                    default:
                        mask = 77;
                        break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            return java.lang.String.instancehelper_intern(new string(chars));
        }
    }
}
