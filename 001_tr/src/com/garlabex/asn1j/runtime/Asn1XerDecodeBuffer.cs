/*
 * Wraps a string in a SAX input source for XER decoding and hands it back on request, while its
 * static constructor fetches the shared utility instance.
 */
using System.Runtime.CompilerServices;

namespace com.garlabex.asn1j.runtime
{
    public class Asn1XerDecodeBuffer : object    {
        protected internal org.xml.sax.InputSource mInputSource;

        private static Asn1Utility utility;

        /// <summary>
        /// Has an empty body, but calling it runs the static constructor first if it has not run
        /// yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnsureInitialized()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Asn1XerDecodeBuffer(string str)
        : base()
        {
            this.mInputSource = new org.xml.sax.InputSource(str);
        }

        public virtual org.xml.sax.InputSource getInputSource()
        {
            return this.mInputSource;
        }

        static Asn1XerDecodeBuffer()
        {
            utility = Asn1Utility.GetInstance();
        }
    }
}
