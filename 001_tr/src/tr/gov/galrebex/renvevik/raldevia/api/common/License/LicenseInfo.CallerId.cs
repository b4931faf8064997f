namespace tr.gov.galrebex.renvevik.raldevia.api.common.License
{
	public partial class LicenseInfo
	{
		private static ikvm.@internal.CallerID CallerId;

		/// <summary>
		/// The caller identity handed to the reflective lookups (Class.forName, getMethod,
		/// invoke), made on first use.
		/// </summary>
		private static ikvm.@internal.CallerID pcr()
		{
			if (CallerId == null)
			{
				CallerId = new CallerIdMarker();
			}
			return CallerId;
		}

		/// <summary>Marks calls as coming from LicenseInfo; it has no state of its own.</summary>
		private sealed class CallerIdMarker : ikvm.@internal.CallerID
		{
			internal CallerIdMarker()
			{
			}
		}
	}
}
