/*
 * Serializable java.lang.Exception that takes no message; its text comes only from the getMessage
 * override.
 */
using System;
using System.Runtime.Serialization;


namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions
{
	[Serializable]
	public class UnrecognizedCardException : global::java.lang.Exception
    {
        public UnrecognizedCardException()
        {
        }

        /// <summary>
        /// Ignores any stored message and always returns this fixed text.
        /// </summary>
        public override string getMessage()
        {
            return "Smart Card with unrecognized ATR";
        }

        protected UnrecognizedCardException(SerializationInfo info, StreamingContext contex) : base(info, contex)
        {
        }
    }
}
