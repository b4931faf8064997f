/*
 * Defines the error for use before initialization, the counterpart of AlreadyInitializedException.
 * Its default text comes from bundle key olz, and its other constructors forward caller text and
 * an optional cause.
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
	public class NotInitializedException : CryptoException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NotInitializedException() : base(GenelDil.mesaj(GenelDil.olz))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NotInitializedException(string mesaj) : base(mesaj)
		{
		}

		/// <summary>
		/// Keeps the originating exception as the inner cause along with the caller's text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NotInitializedException(string mesaj, Exception ex) : base(mesaj, ex)
		{
		}

		[HideFromJava]
		protected NotInitializedException(SerializationInfo b, StreamingContext c) : base(b, c)
		{
		}
	}
}
