/*
 * Supplies a Java-style list resource bundle whose key/value rows come from the static array
 * mGenelContents, shared by every instance.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.common.bundle
{
	using ListResourceBundle = java.util.ListResourceBundle;
    using System.Runtime.CompilerServices;

	public partial class GenelBundle_az : ListResourceBundle
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeStatics()
        {
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GenelBundle_az()
		{
		}

		public override object[][] getContents()
		{
			// Returns the shared array itself, not a copy; it is null until assigned.
			return mGenelContents;
		}

		protected internal static object[][] mGenelContents;
	}
}
