/*
 * An issuer check that ignores all its arguments and returns the fixed PathValidationResult value
 * mzr for any issuer and certificate pair.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer
{
	[Serializable]
	public class NameConstraintChecker : IssuerChecker
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Touch()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NameConstraintChecker()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		
		protected internal override PathValidationResult _check(IssuerCheckParameters aIssuerCheckParameters, ECertificate aIssuerCertificate, ECertificate aCertificate, CertificateStatusInfo aCertificateStatusInfo)
		{
			// None of the four arguments are read, so null inputs still give this same result.
			return PathValidationResult.mzr;
		}

		[HideFromJava]
		static NameConstraintChecker()
		{
			IssuerChecker.NoOp();
		}

		/// <summary>
		/// Serialization rebuilds the checker through the base class constructor; the class adds no
		/// state of its own.
		/// </summary>
		[HideFromJava]
		protected NameConstraintChecker(SerializationInfo f, StreamingContext g) : base(f, g)
		{
		}
	}
}
