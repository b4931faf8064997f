/*
 * Defines the XMLSignatureException subtype for unsupported operations. Its four public
 * constructors cover each mix of optional cause and optional format arguments around a required
 * message id, and each forwards its arguments unchanged to the matching base constructor.
 * Missing-documentation warnings are silenced for the file.
 */
#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	[global::System.Serializable]
	public class UnsupportedOperationException : global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException
	{
		/// <summary>
		/// NoInlining keeps each constructor as its own stack frame, so stack traces show where the
		/// exception was created.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public UnsupportedOperationException(string aMessageId) : base(aMessageId)
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public UnsupportedOperationException(global::System.Exception aCause, string aMessageId) : base(aCause, aMessageId)
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public UnsupportedOperationException(string aMessageId, params object[] aMessageArgs) : base(aMessageId, aMessageArgs)
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public UnsupportedOperationException(global::System.Exception aCause, string aMessageId, params object[] aMessageArgs) : base(aCause, aMessageId, aMessageArgs)
		{
		}
		
		/// <summary>
		/// Lets .NET serialization rebuild the exception by passing the stored SerializationInfo
		/// and context to the base class.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected UnsupportedOperationException(global::System.Runtime.Serialization.SerializationInfo c, global::System.Runtime.Serialization.StreamingContext d) : base(c, d)
		{
		}
	}
}

#pragma warning restore 1591
