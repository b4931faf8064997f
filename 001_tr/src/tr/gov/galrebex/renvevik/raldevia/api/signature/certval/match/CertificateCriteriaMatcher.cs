/*
 * Decides whether a certificate satisfies a set of search criteria, where each criterion is
 * applied only when it is set. The match method checks, in order, the issuer, the serial number,
 * the subject, the subject key identifier and finally a digest of the encoded certificate, and it
 * returns false at the first mismatch. The static constructor builds the digest error message
 * before any call to match.
 */
using System;

using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.certval.match
{
	
	public class CertificateCriteriaMatcher : java.lang.Object
	{
		
		private static readonly string DigestErrorMessage;
		
		
		[Modifiers(Modifiers.Public)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName()]
		public static void  InitializeStatics()
		{
		}
		
		[Modifiers(Modifiers.Public)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CertificateCriteriaMatcher()
		{
		}
		
		[Modifiers(Modifiers.Public)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool  match(CertificateSearchCriteria aCriteria, tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate)
		{
			System.String criteriaIssuer = aCriteria.getIssuer();
			if (criteriaIssuer != null)
			{
				// Issuer and subject are compared as exact strings.
				if (!java.lang.String.instancehelper_equals(criteriaIssuer, aCertificate.getIssuer().stringValue()))
					return false;
			}
			
			java.math.BigInteger criteriaSerial = aCriteria.getSerial();
			if ((System.Object) criteriaSerial != null)
			{
				if (!criteriaSerial.equals(aCertificate.getSerialNumber()))
					return false;
			}
			
			System.String criteriaSubject = aCriteria.getSubject();
			if (criteriaSubject != null)
			{
				if (!java.lang.String.instancehelper_equals(criteriaSubject, aCertificate.getSubject().stringValue()))
					return false;
			}
			
			byte[] criteriaSubjectKeyIdentifier = aCriteria.getSubjectKeyIdentifier();
			if (criteriaSubjectKeyIdentifier != null)
			{
				tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EExtensions extensions = aCertificate.getExtensions();
				// A certificate with no extensions, or with no subject key identifier, cannot
				// satisfy a required identifier.
				if (extensions == null)
					return false;
				
				tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ESubjectKeyIdentifier subjectKeyIdentifier = extensions.getSubjectKeyIdentifier();
				if (subjectKeyIdentifier == null)
					return false;
				
				if (!java.util.Arrays.equals(criteriaSubjectKeyIdentifier, subjectKeyIdentifier.getValue()))
					return false;
			}
			
			// The digest check runs last, so its comparison result becomes the method's result.
			if (aCriteria.getDigestAlg() != null)
			{
				byte[] calculated;
				
				try
				{
					calculated = tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil.digest(aCriteria.getDigestAlg(), aCertificate.getEncoded());
					return java.util.Arrays.equals(calculated, aCriteria.getDigestValue());
				}
				catch (Exception cause)
				{
					// Any failure while encoding or digesting is wrapped in a runtime exception
					// rather than treated as a mismatch.
					throw new tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIARuntimeException(DigestErrorMessage, cause);
				}
			}
			
			return true;
		}
		
		static CertificateCriteriaMatcher()
		{
			char[] c = java.lang.String.instancehelper_toCharArray("hxm\u00158Hqf\u0002s\u000B}j\u0006}Xm#\u0017yGlfAwM9`\u0004j_pe\u0008{Jmf");
			int[] key = new int[] { 43, 25, 3, 97, 24 };
			// Each character is XORed with the key entry at i % 5, so for example character 6 uses
			// key[1].
			for (int i = 0; i < c.Length; i++)
			{
				c[i] = (char) (c[i] ^ key[i % key.Length]);
			}
			DigestErrorMessage = java.lang.String.instancehelper_intern(java.lang.String.newhelper(c));
		}
	}
}
