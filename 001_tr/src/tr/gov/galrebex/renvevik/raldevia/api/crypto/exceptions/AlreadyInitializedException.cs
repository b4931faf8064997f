/*
 * Defines the exception for something that is already initialized. It derives from
 * CryptoException, so handlers for that base also catch it. The no-argument and cause-only
 * constructors take their text from GenelDil.mesaj with key oma.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using ikvm.@internal;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions
{
	[Serializable]
	public class AlreadyInitializedException : CryptoException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AlreadyInitializedException() : base(GenelDil.mesaj(GenelDil.oma))
		{
		}

		/// <summary>
		/// Keeps the bundle text as the message and attaches the given cause, so the caller
		/// supplies no wording of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AlreadyInitializedException(Exception ex) : base(GenelDil.mesaj(GenelDil.oma), ex)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AlreadyInitializedException(string mesaj) : base(mesaj)
		{
		}

		[HideFromJava]
		protected AlreadyInitializedException(SerializationInfo b, StreamingContext c) : base(b, c)
		{
		}
	}
}
