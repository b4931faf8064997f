/*
 * Defines a smart card exception that keeps a numeric error code and builds its message from that
 * code in hex, a space, and the text CardErrorMessages gives for it.
 */
using System;
using System.Text;

using ikvm.runtime;
using IKVM.Attributes;
using java.lang;

#pragma warning disable 109

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions
{
    [Serializable]
    public class AkisException : javax.smartcardio.CardException
    {
        /// <summary>
        /// Keeps the full long value; the message shows only its low 32 bits, because the code is
        /// cast to int before hex conversion.
        /// </summary>
        public long mAkisErrorCode;

        [LineNumberTable(new byte[] { 159, 151, 127, 20, 103 })]
        public AkisException(long akisErrorCode)
            : base(new java.lang.StringBuilder().append(Integer.toHexString((int)akisErrorCode)).append(" ").append(CardErrorMessages.getAkisErrorMessage(akisErrorCode))
                .toString())
        {
            AkisException a = this;
            mAkisErrorCode = akisErrorCode;
        }

        public virtual long getErrorCode()
        {
            return mAkisErrorCode;
        }

        /// <summary>
        /// Serialization constructor; it only forwards info and context to the base class.
        /// </summary>
        [HideFromJava]
        protected AkisException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {}
    }

}
