/*
 * Exception type deriving from CMSSignatureException whose message comes from the caller or from a
 * shared default, and which .NET serialization can rebuild.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature
{
	[Serializable]
	public class NullParameterException:CMSSignatureException
	{
        private static readonly string DefaultMessage = "";

        /// <summary>
        /// Passes the static DefaultMessage so every parameterless instance reports the same text.
        /// </summary>
        public NullParameterException()
            : base(DefaultMessage)
        {
        }

        public NullParameterException(string mesaj)
            : base(mesaj)
        {
        }


        /// <summary>
        /// Deserialization constructor, hidden from Java callers through IKVM.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        protected NullParameterException(System.Runtime.Serialization.SerializationInfo b, System.Runtime.Serialization.StreamingContext c)
            : base(b, c)
        {
        }
    }
}
