/*
 * Exception type deriving from CMSSignatureException that carries a message, optionally with an
 * inner cause, and can be rebuilt by .NET serialization.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature
{

	[Serializable]
	public class NotSignedDataException:CMSSignatureException
	{
		public NotSignedDataException(string aMsg):base(aMsg)
		{
		}

		public NotSignedDataException(string aMsg, System.Exception aThrowable):base(aMsg, aThrowable)
		{
		}


        /// <summary>
        /// Deserialization constructor; HideFromJava keeps it out of the Java-side view IKVM
        /// exposes.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        protected NotSignedDataException(System.Runtime.Serialization.SerializationInfo b, System.Runtime.Serialization.StreamingContext c)
            : base(b, c)
        {
        }
    }
}
