/*
 * An empty class marked obsolete, with only an internal no-argument constructor.
 */
using System;
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.asn.util
{
	[Obsolete]
	internal class DeprecatedMarker : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DeprecatedMarker()
		{
		}
	}
}
