/*
 * Runtime counterpart of the XML signature exception. Each constructor resolves a message key,
 * with optional arguments, through I18n.translate. It hands the resulting text, with any cause, to
 * SignatureRuntimeException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using tr.gov.galrebex.renvevik.raldevia.api.signature;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	[global::System.Serializable]
    public class XMLSignatureRuntimeException : SignatureRuntimeException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XMLSignatureRuntimeException(Exception aCause, string aMessage, params object[] aMessageArgs)
            : base(aCause, I18n.translate(aMessage, aMessageArgs))
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XMLSignatureRuntimeException(Exception aCause, string aMessage)
            : base(aCause, I18n.translate(aMessage))
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XMLSignatureRuntimeException(string aMessage, params object[] aMessageArgs)
            : base(I18n.translate(aMessage, aMessageArgs))
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XMLSignatureRuntimeException(string message)
            : base(I18n.translate(message))
        {
        }

        /// <summary>
        /// Used only during deserialization; this type adds no fields, so the base class restores
        /// all state.
        /// </summary>
        [HideFromJava]
        protected XMLSignatureRuntimeException(SerializationInfo c, StreamingContext d) : base(c, d)
        {
        }
    }
}
