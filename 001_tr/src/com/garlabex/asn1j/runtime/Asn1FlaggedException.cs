/*
 * Checked Java-style exception that carries only a Recoverable flag, set by its public
 * constructor; the protected constructor supports .NET serialization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	internal sealed class Asn1FlaggedException : java.lang.Exception
	{
		internal bool Recoverable;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Asn1FlaggedException(bool recoverable) : base()
		{
			Recoverable = recoverable;
		}

		[HideFromJava]
		protected Asn1FlaggedException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
