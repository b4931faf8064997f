/*
 * Signature error for XML signature handling. Each public constructor turns a message id, with
 * optional format arguments, into text through I18n.translate. It then passes that text, and any
 * cause, up to SignatureException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	[global::System.Serializable]
    public class XMLSignatureException : SignatureException
    {
        /// <summary>
        /// Static, so one value is shared by every instance and thread rather than held per
        /// exception.
        /// </summary>
        public static int ErrorCode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XMLSignatureException(Exception aCause, string aMessageId, params object[] aMessageArgs)
            : base(aCause, I18n.translate(aMessageId, aMessageArgs))
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XMLSignatureException(string aMessageId, params object[] aMessageArgs)
            : base(I18n.translate(aMessageId, aMessageArgs))
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XMLSignatureException(Exception aCause, string aMessageId)
            : base(aCause, I18n.translate(aMessageId))
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XMLSignatureException(string aMessageId)
            : base(I18n.translate(aMessageId))
        {
        }

        /// <summary>
        /// Deserialization constructor needed by the Serializable attribute; it restores state only
        /// through the base class.
        /// </summary>
        [HideFromJava]
        protected XMLSignatureException(SerializationInfo c, StreamingContext d) : base(c, d)
        {
        }
    }
}
