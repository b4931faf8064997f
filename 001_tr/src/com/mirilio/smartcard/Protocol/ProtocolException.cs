/*
 * Declares a sealed, serializable exception that carries a message string. Because it derives from
 * RetryException, handlers for RetryException or SCException also catch it, and no type can derive
 * from it.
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
	[SourceFile("T1IOException.java")]
	public sealed class ProtocolException : RetryException
	{
		/// <summary>
		/// The message goes unchanged to RetryException, which passes it on to SCException.
		/// </summary>
		[LineNumberTable(18)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProtocolException(string str)
			: base(str)
		{
		}

		[HideFromJava]
		protected ProtocolException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
