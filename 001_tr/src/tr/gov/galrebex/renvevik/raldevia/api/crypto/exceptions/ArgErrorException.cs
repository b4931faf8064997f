/*
 * Defines an argument error within the CryptoException family. The parameterless constructor reads
 * its text from key MessageKey049, and the other constructors pass the caller's message and
 * optional cause straight to the base.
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
	public class ArgErrorException : CryptoException
	{
		/// <summary>
		/// Static, so one value is shared across all instances and threads, and it is false until
		/// something assigns it.
		/// </summary>
		public static bool IsEnabled;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArgErrorException() : base(GenelDil.mesaj(GenelDil.MessageKey049))
        {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArgErrorException(string mesaj) : base(mesaj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArgErrorException(string mesaj, Exception ex) : base(mesaj, ex)
		{
		}

		[HideFromJava]
		protected ArgErrorException(SerializationInfo c, StreamingContext d) : base(c, d)
		{
		}
	}
}
