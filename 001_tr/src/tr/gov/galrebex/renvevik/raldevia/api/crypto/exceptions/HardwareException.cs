/*
 * Defines the hardware-related crypto error. Its default message uses key MessageKey049, the same
 * key as ArgErrorException and UnknownElement, so the default text alone does not tell these three
 * apart.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions
{
	[System.Serializable]
	public class HardwareException : CryptoException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HardwareException() : base(GenelDil.mesaj(GenelDil.MessageKey049))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HardwareException(string mesaj) : base(mesaj)
		{
		}

		/// <summary>
		/// Carries both custom text and the underlying cause to CryptoException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HardwareException(string mesaj, Exception ex) : base(mesaj, ex)
		{
		}

		[HideFromJava]
		protected HardwareException(SerializationInfo b, StreamingContext c) : base(b, c)
		{
		}
	}
}
