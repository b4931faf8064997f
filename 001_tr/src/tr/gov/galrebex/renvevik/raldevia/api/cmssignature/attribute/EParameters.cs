namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	/// <summary>
	/// Names of the parameters the CMS validation reads from its parameter map. Each is the name the
	/// class that puts or reads the parameter uses (its own hidden table, decoded at run time):
	/// CMSSigProviderUtil for the context's settings, SignatureValidator for the validation data.
	/// </summary>
	public class EParameters : java.lang.Object
	{
		/// <summary>The certificate validation policies (CMSSigProviderUtil).</summary>
		public static string nrq { get { return tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider.CMSSigProviderUtil.keys[2]; } }

		/// <summary>The initial certificates (SignatureValidator).</summary>
		public static string nrw { get { return tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignatureValidator.Texts[5]; } }

		/// <summary>The initial CRLs (SignatureValidator).</summary>
		public static string nrx { get { return tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignatureValidator.Texts[10]; } }

		/// <summary>The initial OCSP responses (SignatureValidator).</summary>
		public static string nry { get { return tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignatureValidator.Texts[7]; } }

		/// <summary>The validation time (CMSSigProviderUtil).</summary>
		public static string nsa { get { return tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider.CMSSigProviderUtil.keys[12]; } }

		/// <summary>The grace period in seconds (CMSSigProviderUtil).</summary>
		public static string nsc { get { return tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider.CMSSigProviderUtil.keys[10]; } }

		/// <summary>The last revocation period in seconds (CMSSigProviderUtil).</summary>
		public static string nsd { get { return tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider.CMSSigProviderUtil.keys[11]; } }

		/// <summary>A flag the XAdES timestamp validation sets; no present file shows which parameter it is, so it keeps its own name.</summary>
		public const string nsj = "nsj";
	}

	/// <summary>Further CMS validation parameter names (see EParameters).</summary>
	public class AllEParameters : java.lang.Object
	{
		/// <summary>A flag the XAdES timestamp validation sets; no present file shows which parameter it is, so it keeps its own name.</summary>
		public const string noa = "noa";
	}
}
