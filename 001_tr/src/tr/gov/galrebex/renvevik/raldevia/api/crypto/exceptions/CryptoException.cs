/*
 * Serves as the common base for the checked crypto errors in this namespace and itself extends
 * RALDEVIAException. Subclasses pick a message (bundle text or caller text) and forward it here,
 * optionally with a cause.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using ikvm.@internal;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions
{
	[Serializable]
	public class CryptoException : RALDEVIAException
	{
		/// <summary>
		/// Static field, so every CryptoException and subclass shares one value, which stays 0
		/// until assigned.
		/// </summary>
		public static int ErrorCode;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CryptoException(string mesaj, Exception ex) : base(mesaj, ex)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CryptoException(string mesaj) : base(mesaj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CryptoException(string mesaj, string[] args) : base(mesaj)
		{
		}

		[HideFromJava]
		protected CryptoException(SerializationInfo b, StreamingContext c) : base(b, c)
		{
		}
	}
}
