/*
 * Declares a sealed, serializable RetryException subtype that carries no message. Callers can
 * catch it on its own, or through RetryException or SCException.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Security.Principal;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using java.io;
using java.lang;

namespace com.mirilio.smartcard.Protocol
{
	[Serializable]
	[SourceFile("T1UnknownBlockException.java")]
	public sealed class ReaderException : RetryException
	{
		/// <summary>
		/// Runs the parameterless RetryException constructor, so no message text is set here.
		/// </summary>
		[LineNumberTable(17)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ReaderException()
		{
		}

		[HideFromJava]
		protected ReaderException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
