namespace gnu.crypto.prng
{
	using IRandom = tr.gov.galrebex.renvevik.raldevia.api.common.crypto.IRandom;

	/// <summary>
	/// Makes a pseudo-random generator by name: the generators of this build (the RC4 one, the
	/// cipher-seeded one, the hardware card one) answer to the name each gives itself; null for
	/// any other name.
	/// </summary>
	public class PRNGFactory : java.lang.Object, gnu.crypto.Registry
	{
		private PRNGFactory() { }

		private static IRandom[] candidates()
		{
			return new IRandom[] { new ARCFour(), new CipherSeededPrng(), new RENVEVIKCryptoCardGenerator() };
		}

		public static IRandom getInstance(string name)
		{
			if (name == null) return null;
			string n = name.Trim();
			foreach (IRandom r in candidates())
				if (java.lang.String.instancehelper_equalsIgnoreCase(r.name(), n)) return r;
			return null;
		}

		public static java.util.Set getNames()
		{
			var s = new java.util.HashSet();
			foreach (IRandom r in candidates()) s.add(r.name());
			return s;
		}
	}
}
