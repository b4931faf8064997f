/*
 * Serializable java.lang.Exception that takes no message; its text comes only from the getMessage
 * override.
 */
using System;
using System.Runtime.Serialization;


namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.akisExceptions
{
	[Serializable]
	public class UnsupportedVersionException : global::java.lang.Exception
    {
        public UnsupportedVersionException()
        {
        }

        /// <summary>
        /// Ignores any stored message and always returns this fixed text.
        /// </summary>
        public override string getMessage()
        {
            return "This function is not supported by this version.";
        }

        protected UnsupportedVersionException(SerializationInfo info, StreamingContext contex) : base(info, contex)
        {
        }
    }
}
