/*
 * Defines the certificate-saving contract. Callers use addCertificate, which forwards to the
 * abstract _addCertificate that subclasses implement. The static constructor runs
 * Saver.InitializeStatics once.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;


namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.save
{
	/// <summary>
	/// Subclasses choose the storage; this class adds no state of its own.
	/// </summary>
	public abstract class CertificateSaver : Saver
	{
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		protected internal abstract void _addCertificate(ECertificate aCertificate);

		/// <summary>
		/// Empty; subclasses call it from their static constructors to make this type's static
		/// constructor run first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		protected internal static void InitializeCertificateSaverStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public virtual void addCertificate(ECertificate aCertificate)
		{
			// Forwards without checks, so null handling and any RALDEVIAException come from the
			// subclass.
			_addCertificate(aCertificate);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificateSaver()
		{
		}

		[HideFromJava]
		static CertificateSaver()
		{
			Saver.InitializeStatics();
		}
	}
}
