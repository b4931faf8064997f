/*
 * Defines the error for an unrecognised element within the crypto hierarchy. Its default text
 * comes from bundle key MessageKey049, and the remaining constructors forward custom text and an
 * optional cause unchanged.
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
	public class UnknownElement : CryptoException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnknownElement() : base(GenelDil.mesaj(GenelDil.MessageKey049))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnknownElement(string mesaj) : base(mesaj)
		{
		}

		/// <summary>
		/// Use this form to keep the triggering exception as the inner cause.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnknownElement(string mesaj, Exception ex) : base(mesaj, ex)
		{
		}

		[HideFromJava]
		protected UnknownElement(SerializationInfo b, StreamingContext c) : base(b, c)
		{
		}
	}
}
