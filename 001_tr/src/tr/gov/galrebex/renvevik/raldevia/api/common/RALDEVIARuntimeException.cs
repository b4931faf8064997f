using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.common
{
	/// <summary>
	/// Unchecked counterpart of RALDEVIAException. Callers need not declare it, and a catch for
	/// RALDEVIAException will not catch it.
	/// </summary>
	[Serializable]
	public class RALDEVIARuntimeException : java.lang.RuntimeException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RALDEVIARuntimeException(string aMessage, Exception aCause)
			: base(aMessage, aCause)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RALDEVIARuntimeException(string aMessage)
			: base(aMessage)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RALDEVIARuntimeException(Exception aCause)
			: base(aCause)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RALDEVIARuntimeException()
		{
		}

		/// <summary>
		/// This constructor restores the exception during .NET serialization.
		/// </summary>
		[HideFromJava]
		protected RALDEVIARuntimeException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
