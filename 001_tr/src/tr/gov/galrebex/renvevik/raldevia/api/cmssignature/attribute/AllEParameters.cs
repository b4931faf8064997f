namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	/// <summary>Keys of the validation parameters that apply to every CMS signature level. Their texts are not in the code here, so they stay unset.</summary>
	public class AllEParameters : java.lang.Object
	{
		public static readonly string noa;
	}
}
