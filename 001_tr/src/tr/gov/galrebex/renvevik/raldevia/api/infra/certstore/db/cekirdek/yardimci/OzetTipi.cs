namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci
{
	using DigestAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg;

	/// <summary>The digest algorithm of a digest kept in a store: one for each DigestAlg.</summary>
	[global::System.Serializable]
	public sealed class OzetTipi : global::java.lang.Object
	{
		private static readonly global::System.Collections.Generic.Dictionary<DigestAlg, OzetTipi> types = new global::System.Collections.Generic.Dictionary<DigestAlg, OzetTipi>();
		private readonly DigestAlg mDigestAlg;

		private OzetTipi(DigestAlg aDigestAlg) { mDigestAlg = aDigestAlg; }

		public DigestAlg getDigestAlg() { return mDigestAlg; }

		/// <summary>The type of the algorithm; null for null.</summary>
		public static OzetTipi fromDigestAlg(DigestAlg aDigestAlg)
		{
			if (aDigestAlg == null)
			{
				return null;
			}
			lock (types)
			{
				OzetTipi type;
				if (!types.TryGetValue(aDigestAlg, out type))
				{
					type = new OzetTipi(aDigestAlg);
					types[aDigestAlg] = type;
				}
				return type;
			}
		}
	}
}
