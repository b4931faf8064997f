/*
 * Defines the error type for a mode that has not been selected. It has only message constructors
 * and none that take a cause. Its default text uses key ooz, the same key CMSException uses.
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
	public class ModNotSelected : CryptoException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModNotSelected() : base(GenelDil.mesaj(GenelDil.ooz))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModNotSelected(string mesaj) : base(mesaj)
		{
		}

		[HideFromJava]
		protected ModNotSelected(SerializationInfo b, StreamingContext c) : base(b, c)
		{
		}
	}
}
