/*
 * Checks that a signer's complete-certificate-references attribute and its certificate-values
 * attribute list the same certificates. _check takes the first attribute of each OID and decodes
 * it. It passes both to checkRefsMatchesCertificates, which requires equal counts and asks
 * checkCertIsPresent whether each reference's hash equals the digest of some certificate's DER
 * encoding. Encodings and digests are cached per instance in derCache and classMap, keyed by the
 * certificate's index in the values array.
 */
using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using ikvm.@internal;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	public class CertificateRefsValuesMatchChecker : BaseChecker
	{
		/// <summary>
		/// Certificate index to a map from digest algorithm to that certificate's digest bytes, so
		/// each algorithm is computed at most once per index.
		/// </summary>
		[Signature("Ljava/util/HashMap<Ljava/lang/Integer;Ljava/util/HashMap<Ltr/gov/galrebex/renvevik/raldevia/api/crypto/alg/DigestAlg;[B>;>;")]
		private HashMap classMap;

		/// <summary>
		/// Certificate index to the certificate's DER encoding.
		/// </summary>
		[Signature("Ljava/util/HashMap<Ljava/lang/Integer;[B>;")]
		private HashMap derCache;

		/// <summary>
		/// Key read from the parameters map in _check; only a Boolean.TRUE value under it makes the
		/// comparison run.
		/// </summary>
		private static readonly string check_raw_certs_only = "";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificateRefsValuesMatchChecker()
		{
			classMap = new HashMap();
			derCache = new HashMap();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool checkRefsMatchesCertificates(ECompleteCertificateReferences eCompleteCertificateRefs, ECertificateValues aECertificateValues)
		{
			OtherCertID[] elements = ((CompleteCertificateRefs)eCompleteCertificateRefs.getObject()).elements;
			global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate[] elements2 = ((global::tr.gov.galrebex.renvevik.raldevia.asn.cms.CertificateValues)aECertificateValues.getObject()).elements;
			// Differing counts fail at once; with equal counts, every reference finding a matching
			// certificate is enough to pass.
			if (elements.Length != elements2.Length)
			{
				return false;
			}
			foreach (OtherCertID val in elements)
			{
				try
				{
					if (!checkCertIsPresent(val, elements2))
					{
						return false;
					}
				}
				catch (System.Exception)
				{
					return false;
				}
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.Exception" })]
		private bool checkCertIsPresent(OtherCertID aOtherCertID, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate[] aCerts)
		{
			OtherHashAlgAndValue otherHashAlgAndValue;
			Asn1OctetString hashValue;
			DigestAlg digestAlg;
			// Choice 1 holds a bare hash value, taken here as SHA-1; otherwise the element carries
			// its own algorithm OID and hash value.
			if (aOtherCertID.otherCertHash.getChoiceID() == 1)
			{
				hashValue = (Asn1OctetString)aOtherCertID.otherCertHash.getElement();
				digestAlg = DigestAlg.SHA1;
			}
			else
			{
				otherHashAlgAndValue = (OtherHashAlgAndValue)aOtherCertID.otherCertHash.getElement();
				digestAlg = DigestAlg.fromOID(otherHashAlgAndValue.hashAlgorithm.algorithm.value);
				hashValue = otherHashAlgAndValue.hashValue;
			}
			for (int i = 0; i < aCerts.Length; i++)
			{
				// The DER encoding of certificate i is made once and reused for every later
				// reference and algorithm.
				byte[] array = (byte[])derCache.get(Integer.valueOf(i));
				if (array == null)
				{
					array = derCodeOfCertificate(aCerts[i]);
					derCache.put(Integer.valueOf(i), array);
				}
				HashMap hashMap = (HashMap)classMap.get(Integer.valueOf(i));
				byte[] array2;
				// On the first visit to index i the inner map is created with this digest;
				// continue skips the cached-digest lookup below, which would only find the same
				// value.
				if (hashMap == null)
				{
					array2 = DigestUtil.digest(digestAlg, array);
					hashMap = new HashMap();
					hashMap.put(digestAlg, array2);
					classMap.put(Integer.valueOf(i), hashMap);
					if (Arrays.equals(hashValue.value, array2))
					{
						return true;
					}
					continue;
				}
				// Later visits compute a digest only for an algorithm not seen at this index.
				// Example: two SHA-256 references over three certificates cost at most three
				// encodings and three digests.
				array2 = (byte[])hashMap.get(digestAlg);
				if (array2 == null)
				{
					array2 = DigestUtil.digest(digestAlg, array);
					hashMap.put(digestAlg, array2);
				}
				if (Arrays.equals(hashValue.value, array2))
				{
					return true;
				}
			}
			return false;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private byte[] derCodeOfCertificate(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate aCertificate)
		{
			// The certificate is encoded with DER, and the buffer's encoded bytes are returned for
			// hashing.
			Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
			aCertificate.encode(asn1DerEncodeBuffer);
			return asn1DerEncodeBuffer.getMsgCopy();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool _check(Signer aSigner, CheckerResult aCheckerResult)
		{
			aCheckerResult.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.s_158), ClassLiteral<CertificateRefsValuesMatchChecker>.Value);
			// Unless the parameter is exactly Boolean.TRUE, the check is skipped and reported as
			// OKEY with the same message used for a real match.
			if (!Boolean.TRUE.equals(getParameters().get(check_raw_certs_only)))
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.s_265)));
				aCheckerResult.setResultStatus(Types.CheckerResult_Status.OKEY);
				return true;
			}
			List unsignedAttribute = aSigner.getUnsignedAttribute(AttributeOIDs.s_288);
			if (unsignedAttribute.isEmpty())
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.s_263)));
				aCheckerResult.setResultStatus(Types.CheckerResult_Status.ERROR);
				return false;
			}
			// Only the first attribute instance and its first value are decoded.
			global::tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute eAttribute = (global::tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute)unsignedAttribute.get(0);
			ECompleteCertificateReferences completeCertificateReferences;
			try
			{
				completeCertificateReferences = new ECompleteCertificateReferences(eAttribute.getValue(0));
			}
			catch (System.Exception ex)
			{
				// Decode failures return false without setting a status on the result.
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.s_264), ex));
				return false;
			}
			List unsignedAttribute2 = aSigner.getUnsignedAttribute(AttributeOIDs.s_289);
			if (unsignedAttribute2.isEmpty())
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.s_266)));
				aCheckerResult.setResultStatus(Types.CheckerResult_Status.ERROR);
				return false;
			}
			global::tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute eAttribute2 = (global::tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute)unsignedAttribute2.get(0);
			ECertificateValues certificateValues;
			try
			{
				certificateValues = new ECertificateValues(eAttribute2.getValue(0));
			}
			catch (System.Exception ex)
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.s_267), ex));
				return false;
			}
			// A mismatch also returns false with only a message added.
			if (!checkRefsMatchesCertificates(completeCertificateReferences, certificateValues))
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.s_268)));
				return false;
			}
			aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.s_265)));
			aCheckerResult.setResultStatus(Types.CheckerResult_Status.OKEY);
			return true;
		}
	}
}
