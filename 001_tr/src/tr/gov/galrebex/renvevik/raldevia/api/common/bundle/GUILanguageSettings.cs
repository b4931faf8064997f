/*
 * Holds only a static dilAyarla method and a constructor, both with empty bodies.
 */
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.bundle
{
	public class GUILanguageSettings : java.lang.Object
	{
		public static void dilAyarla()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GUILanguageSettings()
		{
		}
	}
}
