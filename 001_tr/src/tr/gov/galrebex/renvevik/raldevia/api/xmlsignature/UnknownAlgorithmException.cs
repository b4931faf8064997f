/*
 * Defines the exception raised for an unrecognised algorithm. Its public constructor hands a
 * cause, a message id and format arguments unchanged to XMLSignatureRuntimeException, and
 * missing-documentation warnings are silenced for the file.
 */
#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	[global::System.Serializable]
	public class UnknownAlgorithmException : global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureRuntimeException
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public UnknownAlgorithmException(global::System.Exception aCause, string aMessageId, params object[] aParams) : base(aCause, aMessageId, aParams)
		{
		}
		
		/// <summary>
		/// Deserialization constructor that the Serializable attribute needs, so that a serialized
		/// instance can be read back; it passes the stored data on to the base class.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected UnknownAlgorithmException(global::System.Runtime.Serialization.SerializationInfo c, global::System.Runtime.Serialization.StreamingContext d) : base(c, d)
		{
		}
	}
}

#pragma warning restore 1591
