using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.common
{
	/// <summary>
	/// Checked error. It derives from java.lang.Exception, so Java callers must declare or catch
	/// it. Use RALDEVIARuntimeException where that is unwanted.
	/// </summary>
	[Serializable]
	public class RALDEVIAException : java.lang.Exception
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RALDEVIAException(string aMessage)
			: base(aMessage)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RALDEVIAException(Exception aCause)
			: base(aCause)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RALDEVIAException(string aMessage, Exception aCause)
			: base(aMessage, aCause)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RALDEVIAException()
		{
		}

		/// <summary>
		/// This constructor is needed for .NET serialization and is hidden from Java callers.
		/// </summary>
		[HideFromJava]
		protected RALDEVIAException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
