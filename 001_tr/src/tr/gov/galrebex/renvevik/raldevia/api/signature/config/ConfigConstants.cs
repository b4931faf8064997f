namespace tr.gov.galrebex.renvevik.raldevia.api.signature.config
{
	/// <summary>Element and attribute names of the configuration files. Their texts are not in the code here, so they stay unset.</summary>
	public class ConfigConstants : java.lang.Object
	{
		public static readonly string qnj;
		public static readonly string qoi;
		public static readonly string qns;
		public static readonly string qom;
		public static readonly string qop;
	}
}
