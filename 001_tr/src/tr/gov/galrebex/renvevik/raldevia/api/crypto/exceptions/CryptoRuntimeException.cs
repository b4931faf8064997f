/*
 * Defines the unchecked crypto error. It extends RALDEVIARuntimeException rather than
 * CryptoException, so a catch block for CryptoException will not catch it. The default constructor
 * uses bundle key ona.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using ikvm.@internal;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions
{
	[Serializable]
	public class CryptoRuntimeException : RALDEVIARuntimeException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CryptoRuntimeException(string aMesaj) : base(aMesaj)
		{
		}

		/// <summary>
		/// Used when the thrower has no specific text, and falls back to the shared bundle message
		/// for key ona.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CryptoRuntimeException() : base(GenelDil.mesaj(GenelDil.ona))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CryptoRuntimeException(string aMesaj, Exception aEx) : base(aMesaj, aEx)
		{
		}

		[HideFromJava]
		protected CryptoRuntimeException(SerializationInfo b, StreamingContext c) : base(b, c)
		{
		}
	}
}
