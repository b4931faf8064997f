/*
 * Serves as the non-sealed base of ProtocolException, ReaderException and CardException2, so one
 * RetryException catch clause handles all three. Since it derives from SCException, SCException
 * handlers catch them as well.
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
	[SourceFile("T1Exception.java")]
	public class RetryException : SCException
	{
		/// <summary>
		/// ProtocolException reaches SCException through this message constructor.
		/// </summary>
		[LineNumberTable(25)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RetryException(string str)
			: base(str)
		{
		}

		[LineNumberTable(18)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RetryException()
		{
		}

		/// <summary>
		/// The subclasses chain their serialization constructors to this one, which restores state
		/// through SCException.
		/// </summary>
		[HideFromJava]
		protected RetryException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
