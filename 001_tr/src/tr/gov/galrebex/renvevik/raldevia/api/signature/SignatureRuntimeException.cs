/*
 * Signature failures are reported through this serializable exception, which adds no fields of its
 * own. Each constructor hands its message and/or cause to the base runtime exception, so all
 * exception state lives in the base class.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.signature
{
	[global::System.Serializable]
	public class SignatureRuntimeException : global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIARuntimeException
	{
		public static bool IsEnabled;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SignatureRuntimeException(string message)
			: base(message)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SignatureRuntimeException(global::System.Exception cause)
			: base(cause)
		{
		}

		/// <summary>
		/// Calls the base class's parameterless constructor implicitly, so neither a message nor a
		/// cause is set.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SignatureRuntimeException()
		{
		}

		/// <summary>
		/// Takes the cause first but passes the arguments to the base class as (message, cause).
		/// Callers must follow this constructor's order, not the base's.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SignatureRuntimeException(global::System.Exception cause, string message)
			: base(message, cause)
		{
		}

		/// <summary>
		/// The serialization constructor rebuilds the exception from stored data. It is protected
		/// so that subclasses can chain to it.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected SignatureRuntimeException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
