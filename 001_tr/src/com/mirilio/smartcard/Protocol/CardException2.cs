/*
 * Declares a sealed exception type under RetryException, so handlers for RetryException or
 * SCException also catch it. Code outside this assembly can reach only the serialization
 * constructor.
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
	[SourceFile("T1TimeoutException.java")]
	public sealed class CardException2 : RetryException
	{
		internal CardException2()
		{
			throw null;
		}

		/// <summary>
		/// Rebuilds the exception from serialized data by passing info and context unchanged to
		/// RetryException.
		/// </summary>
		[HideFromJava]
		protected CardException2(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
