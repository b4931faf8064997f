/*
 * Defines the OCSP-saving contract. Callers use addOCSP, which passes the response and its
 * certificate unchanged to the abstract _addOCSP that subclasses implement. The static constructor
 * runs Saver.InitializeStatics once, before any subclass statics that call
 * InitializeOcspResponseSaverStatics.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;


namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.save
{
	/// <summary>
	/// Holds no state; each subclass decides where the response and certificate are written.
	/// </summary>
	public abstract class OCSPResponseSaver : Saver
	{
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		protected internal abstract void _addOCSP(EOCSPResponse aOcspResponse, ECertificate aCert);

		/// <summary>
		/// Empty; calling it triggers this type's static constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		protected internal static void InitializeOcspResponseSaverStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public virtual void addOCSP(EOCSPResponse aOcspResponse, ECertificate aCert)
		{
			// Adds no validation, so both arguments and any exception pass straight through to and
			// from the subclass.
			_addOCSP(aOcspResponse, aCert);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OCSPResponseSaver()
		{
		}

		[HideFromJava]
		static OCSPResponseSaver()
		{
			Saver.InitializeStatics();
		}
	}
}
