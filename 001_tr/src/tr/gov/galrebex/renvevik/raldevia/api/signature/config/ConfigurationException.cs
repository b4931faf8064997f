/*
 * Defines a configuration-specific exception that adds no state of its own: each constructor
 * passes a message identifier, optional format arguments and an optional cause straight to
 * SignatureException.
 */
using System;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.config
{
	/// <summary>
	/// Serializable together with the protected constructor below, so instances can be rebuilt from
	/// SerializationInfo.
	/// </summary>
	[global::System.Serializable]
	public class ConfigurationException : SignatureException
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ConfigurationException(string aMessageId, params object[] aMessageArgs)
			: base(aMessageId, aMessageArgs)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ConfigurationException(string aMessageId)
			: base(aMessageId)
		{
		}

		/// <summary>
		/// The cause comes first in these overloads, ahead of the message identifier.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ConfigurationException(global::System.Exception aCause, string aMessageId)
			: base(aCause, aMessageId)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ConfigurationException(global::System.Exception aCause, string aMessageId, params object[] aMessageArgs)
			: base(aCause, aMessageId, aMessageArgs)
		{
		}

		/// <summary>
		/// Deserialization constructor; it only forwards the info and context to the base type.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected ConfigurationException(global::System.Runtime.Serialization.SerializationInfo b, global::System.Runtime.Serialization.StreamingContext c)
			: base(b, c)
		{
		}
	}
}
