/*
 * Defines the CMS error type with a default message from bundle key ooz. NullParameterException
 * derives from this class, so a handler for CMSException also catches that class.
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
	public class CMSException : CryptoException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CMSException() : base(GenelDil.mesaj(GenelDil.ooz))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CMSException(string mesaj) : base(mesaj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CMSException(string mesaj, Exception ex) : base(mesaj, ex)
		{
		}

		/// <summary>
		/// Protected serialization constructor, which .NET serialization uses to rebuild the
		/// exception from stored data.
		/// </summary>
		[HideFromJava]
		protected CMSException(SerializationInfo b, StreamingContext c) : base(b, c)
		{
		}
	}
}
