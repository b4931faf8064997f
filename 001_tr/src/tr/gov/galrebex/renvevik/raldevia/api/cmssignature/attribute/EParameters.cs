namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	/// <summary>Keys of the validation parameters passed to the CMS signature validation. Their texts are not in the code here, so they stay unset.</summary>
	public class EParameters : java.lang.Object
	{
		public static readonly string nrq;
		public static readonly string nrw;
		public static readonly string nrx;
		public static readonly string nry;
		public static readonly string nsa;
		public static readonly string nsc;
		public static readonly string nsd;
		public static readonly string nsj;
	}
}
