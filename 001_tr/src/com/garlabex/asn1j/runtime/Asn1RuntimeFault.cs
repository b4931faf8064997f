/*
 * Unchecked Java-style runtime exception holding an integer ErrorCode and a Flagged marker. Each
 * non-serialization constructor stores the code, using zero when none is given, and then calls
 * MarkFlagged, so instances built through them have Flagged set to true.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	internal sealed class Asn1RuntimeFault : java.lang.RuntimeException
	{
		internal bool Flagged;
		/// <summary>
		/// Stays zero for the message and no-argument constructors.
		/// </summary>
		internal int ErrorCode;

		private void MarkFlagged()
		{
			Flagged = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Asn1RuntimeFault(string message) : base(message)
		{
			this.ErrorCode = 0;
			this.MarkFlagged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Asn1RuntimeFault(int errorCode) : base()
		{
			this.ErrorCode = errorCode;
			this.MarkFlagged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Asn1RuntimeFault(int errorCode, string arg1, string arg2, int arg3, int arg4) : base()
		{
			this.ErrorCode = errorCode;
			this.MarkFlagged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Asn1RuntimeFault() : base()
		{
			this.ErrorCode = 0;
			this.MarkFlagged();
		}

		[HideFromJava]
		protected Asn1RuntimeFault(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
