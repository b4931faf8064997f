/*
 * Holds the digest, signature and OCSP digest algorithms for signing, either as defaults or read
 * from a config XML element. The element constructor fetches three child texts with getChildText
 * and resolves each by name through fromName. A Java exception from any lookup becomes a
 * ConfigurationException. The static constructor fills the Texts table, which those lookups and
 * error messages index into, before any instance is built. The setters can replace any value after
 * construction.
 */
using System;
using IKVM.Runtime;
using org.w3c.dom;
namespace tr.gov.galrebex.renvevik.raldevia.api.signature.config
{
    public class AlgorithmsConfig : global::tr.gov.galrebex.renvevik.raldevia.api.signature.config.BaseConfigElement
    {
        /// <summary>
        /// Decoded lookup keys and message parts, filled once by the static constructor and only
        /// read afterwards.
        /// </summary>
        private static readonly string[] Texts;

        private global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg digestAlg;

        private global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg signatureAlg;

        /// <summary>
        /// No default is given, so the parameterless constructor leaves this null until
        /// setDigestAlgForOCSP is called.
        /// </summary>
        private global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg digestAlgForOCSP;

        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg getDigestAlg()
        {
            return this.digestAlg;
        }

        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg getDigestAlgForOCSP()
        {
            return this.digestAlgForOCSP;
        }

        public AlgorithmsConfig()
        {
            this.digestAlg = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.phw;
            this.signatureAlg = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg.pka;
        }

        public AlgorithmsConfig(Element element)
            : base(element)
        {
            this.digestAlg = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.phw;
            this.signatureAlg = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg.pka;

            // Every lookup passes Texts[7] as its first argument; the second selects the child,
            // here Texts[0].
            string digestName = getChildText(Texts[7], Texts[0]);
            try
            {
                this.digestAlg = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.fromName(digestName);
            }
            catch (Exception exc)
            {
                // Only exceptions that map to a Java exception are wrapped; any other exception
                // propagates unchanged.
                if (!IsJavaException(exc))
                    throw;
                // The digest failure message uses Texts[4] as its first argument, while the
                // signature failure below uses Texts[1].
                throw new ConfigurationException(Texts[2], new object[2] { Texts[4], Texts[3] });
            }

            string signatureName = getChildText(Texts[7], Texts[6]);
            try
            {
                this.signatureAlg = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg.fromName(signatureName);
            }
            catch (Exception exc)
            {
                if (!IsJavaException(exc))
                    throw;
                throw new ConfigurationException(Texts[2], new object[2] { Texts[1], Texts[3] });
            }

            // The digestName variable is reused for the OCSP child text, which is looked up with
            // Texts[5].
            digestName = getChildText(Texts[7], Texts[5]);
            try
            {
                this.digestAlgForOCSP = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.fromName(digestName);
            }
            catch (Exception exc)
            {
                if (!IsJavaException(exc))
                    throw;
                throw new ConfigurationException(Texts[2], new object[2] { Texts[4], Texts[3] });
            }
        }

        public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg getSignatureAlg()
        {
            return this.signatureAlg;
        }

        public virtual void setDigestAlg(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg digestAlg)
        {
            this.digestAlg = digestAlg;
        }

        public virtual void setSignatureAlg(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg signatureAlg)
        {
            this.signatureAlg = signatureAlg;
        }

        public virtual void setDigestAlgForOCSP(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg digestAlgForOCSP)
        {
            this.digestAlgForOCSP = digestAlgForOCSP;
        }

        private static bool IsJavaException(Exception exc)
        {
            // IKVM's MapException returns the exception as a java.lang.Exception, or null when it
            // is not one, so a non-null result means a Java exception.
            return ByteCodeHelper.MapException<java.lang.Exception>(exc, ByteCodeHelper.MapFlags.Unused) != null;
        }

        private static int KeyAt(int index)
        {
            // The key repeats every five positions; for example, index 7 gives 7 % 5 = 2 and
            // therefore 93. Decode only passes non-negative indices.
            switch (index % 5)
            {
                case 0:
                    return 48;
                case 1:
                    return 90;
                case 2:
                    return 93;
                case 3:
                    return 36;
                default:
                    return 124;
            }
        }

        /// <summary>
        /// Applying the same XOR again restores the input, so one routine both encodes and decodes.
        /// </summary>
        private static string Decode(string encoded)
        {
            char[] chars = encoded.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
                chars[i] = (char)(chars[i] ^ KeyAt(i));
            // The result is interned, so equal decoded strings share one instance.
            return string.Intern(new string(chars));
        }

        static AlgorithmsConfig()
        {
            // The order of this array fixes the Texts indices that the element constructor depends
            // on.
            string[] strArr = new string[8]
            {
                Decode("T3:A\u000FDw<H\u001B"),
                Decode("T?;E\t\\.}w\u0015W4<P\tB?\u001CH\u001B"),
                Decode("H71\n+B53C9\\?0A\u0012D"),
                Decode("s53B\u0015W"),
                Decode("T?;E\t\\.}`\u0015W?.P=\\="),
                Decode("_9.TQT3:A\u000FDw<H\u001B_(4P\u0014]"),
                Decode("C3:J\u001DD//AQQ6:"),
                Decode("X.)TF\u001Fu(A\u0017Q?sP\tR3)E\u0017\u001E=2RRD(r\\\u0011\\u.M\u001B^;)Q\u000EUy")
            };
            Texts = strArr;
        }
    }
}
