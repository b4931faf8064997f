/*
 * Defines the failure type for encoding or decoding. Four constructors cover each combination of
 * an optional message and an optional cause. When no message is given, the text comes from bundle
 * key okp, whether or not a cause is attached.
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
	public class EncodeDecodeException : CryptoException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EncodeDecodeException() : base(GenelDil.mesaj(GenelDil.okp))
		{
		}

		/// <summary>
		/// Wraps a lower-level cause while using the bundle text for okp, so the original error
		/// survives as the inner exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EncodeDecodeException(Exception aEx) : base(GenelDil.mesaj(GenelDil.okp), aEx)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EncodeDecodeException(string mesaj) : base(mesaj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EncodeDecodeException(string mesaj, Exception ex) : base(mesaj, ex)
		{
		}

		[HideFromJava]
		protected EncodeDecodeException(SerializationInfo b, StreamingContext c) : base(b, c)
		{
		}
	}
}
