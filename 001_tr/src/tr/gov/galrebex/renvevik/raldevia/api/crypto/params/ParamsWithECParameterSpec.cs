namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.@params
{
	/// <summary>Elliptic-curve domain parameters for key pair generation.</summary>
	public class ParamsWithECParameterSpec : java.lang.Object, AlgorithmParams
	{
		private readonly global::java.security.spec.ECParameterSpec ecDomainParams;

		public ParamsWithECParameterSpec(global::java.security.spec.ECParameterSpec aECDomainParams) { ecDomainParams = aECDomainParams; }

		public virtual global::java.security.spec.ECParameterSpec getECDomainParams() { return ecDomainParams; }

		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public virtual byte[] getEncoded()
		{
			throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException("Explicit EC domain parameters have no encoding here");
		}
	}
}
