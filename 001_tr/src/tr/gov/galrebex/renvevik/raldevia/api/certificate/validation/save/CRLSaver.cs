/*
 * Declares an abstract saver for certificate revocation lists. Callers use the public addCRL,
 * which forwards each CRL to the _addCRL hook that every concrete subclass must implement.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.save
{
	public abstract class CRLSaver : Saver
	{
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		protected internal abstract void _addCRL(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL ecrl);

		/// <summary>
		/// This method is static and has an empty body, so calling it has no effect and touches no
		/// saver state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal static void DoNothing()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public virtual void addCRL(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL aSil)
		{
			// Passes the CRL on unchanged, so any RALDEVIAException from _addCRL reaches the caller.
			_addCRL(aSil);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CRLSaver()
		{
		}
	}
}
