using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic
{
	/// <summary>The case numbers the package provider's switches use, by enum ordinal (0: no case).</summary>
	internal class EnumSwitchMaps : java.lang.Object
	{
		internal static readonly int[] PackageTypeOrdinals = new int[PackageType.values().Length];
		internal static readonly int[] SignatureFormatOrdinals = new int[SignatureFormat.values().Length];

		static EnumSwitchMaps()
		{
			PackageTypeOrdinals[PackageType.qpm.ordinal()] = 1;
			PackageTypeOrdinals[PackageType.qpn.ordinal()] = 2;
			SignatureFormatOrdinals[SignatureFormat.XadesValue.ordinal()] = 1;
			SignatureFormatOrdinals[SignatureFormat.CadesValue.ordinal()] = 2;
		}
	}
}
