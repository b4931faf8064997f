/*
 * Serializable exception derived from java.lang.Exception that carries a caller-supplied message,
 * with a protected constructor for deserialization.
 */
using System;
using System.Runtime.Serialization;


namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions
{
	[Serializable]
	public class AkisCIFException : global::java.lang.Exception
    {
        public AkisCIFException(string message) : base(message)
        {
        }

        protected AkisCIFException(SerializationInfo info, StreamingContext contex) : base(info, contex)
        {
        }
    }
}
