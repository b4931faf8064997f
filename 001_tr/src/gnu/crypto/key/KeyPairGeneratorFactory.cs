namespace gnu.crypto.key
{
	/// <summary>
	/// Makes a key pair generator by name: RSA and ECDSA generators of this build answer to the
	/// name each gives itself (also "rsa" and "ecdsa"); null for any other name.
	/// </summary>
	public class KeyPairGeneratorFactory : java.lang.Object, gnu.crypto.Registry
	{
		private KeyPairGeneratorFactory() { }

		public static IKeyPairGenerator getInstance(string name)
		{
			if (name == null) return null;
			string n = name.Trim();
			IKeyPairGenerator rsa = new gnu.crypto.key.rsa.RSAKeyPairGenerator();
			if (java.lang.String.instancehelper_equalsIgnoreCase(rsa.name(), n) || java.lang.String.instancehelper_equalsIgnoreCase("rsa", n)) return rsa;
			IKeyPairGenerator ecdsa = new gnu.crypto.key.ecdsa.ECDSAKeyPairGenerator();
			if (java.lang.String.instancehelper_equalsIgnoreCase(ecdsa.name(), n) || java.lang.String.instancehelper_equalsIgnoreCase("ecdsa", n)) return ecdsa;
			return null;
		}
	}
}
