namespace tr.gov.galrebex.renvevik.raldevia.api.infra.crl.crlincache
{
	/// <summary>
	/// The signature side of a CRL read without a signer certificate: the parts fed to it are not kept, and
	/// there is no signature to check, so Verify passes.
	/// </summary>
	internal class UnsignedCrl : java.lang.Object, ISignedCrl
	{
		private readonly CrlInCache cache;

		internal UnsignedCrl(CrlInCache aCache)
		{
			cache = aCache;
		}

		public virtual void Load(byte[] barr)
		{
		}

		public virtual void Load(global::com.garlabex.asn1j.runtime.Asn1Type asn1Type)
		{
		}

		public virtual bool Verify()
		{
			return true;
		}
	}
}
