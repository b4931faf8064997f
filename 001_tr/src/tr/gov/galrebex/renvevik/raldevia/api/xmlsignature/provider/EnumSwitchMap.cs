using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.definition;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.provider
{
	/// <summary>
	/// The case numbers XMLProviderUtil's switches use, by enum ordinal (0: no case). Result types: valid and
	/// warning, then invalid, then incomplete. Signature types: one case per level, XML-DSig to XAdES-A in order.
	/// </summary>
	internal class EnumSwitchMap : java.lang.Object
	{
		internal static readonly int[] ResultTypeOrdinals = new int[ValidationResultType.values().Length];
		internal static readonly int[] SignatureTypeOrdinals = new int[SignatureType.values().Length];

		static EnumSwitchMap()
		{
			ResultTypeOrdinals[ValidationResultType.ValidResult.ordinal()] = 1;
			ResultTypeOrdinals[ValidationResultType.WarningResult.ordinal()] = 2;
			ResultTypeOrdinals[ValidationResultType.InvalidResult.ordinal()] = 3;
			ResultTypeOrdinals[ValidationResultType.IncompleteResult.ordinal()] = 4;
			SignatureTypeOrdinals[SignatureType.rgd.ordinal()] = 1;
			SignatureTypeOrdinals[SignatureType.rge.ordinal()] = 2;
			SignatureTypeOrdinals[SignatureType.rgf.ordinal()] = 3;
			SignatureTypeOrdinals[SignatureType.rgg.ordinal()] = 4;
			SignatureTypeOrdinals[SignatureType.rgh.ordinal()] = 5;
			SignatureTypeOrdinals[SignatureType.rgi.ordinal()] = 6;
			SignatureTypeOrdinals[SignatureType.rgj.ordinal()] = 7;
			SignatureTypeOrdinals[SignatureType.rgk.ordinal()] = 8;
		}
	}
}
