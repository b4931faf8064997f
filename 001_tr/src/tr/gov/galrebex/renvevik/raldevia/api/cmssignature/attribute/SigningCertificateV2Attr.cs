/*
 * Builds the value of the signed SigningCertificateV2 attribute of a CMS signature, either from a
 * single certificate parameter or from a ready-made value. setValue reads mAttParams. With a
 * certificate, an optional digest algorithm replaces the SHA-256 default, and
 * _createSigningCertificateV2 wraps the ESSCertIDv2 sequence from _createESSCertIDv2 before
 * handing it to _setValue. Otherwise a SigningCertificateV2 parameter must be present and is
 * stored as given. The digest field is shared state: setValue writes it before the build methods
 * read it.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{

    public class SigningCertificateV2Attr : global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeValue
	{
		/// <summary>
		/// Set once by the static constructor; both the OID property and getAttributeOID return
		/// this same object.
		/// </summary>
		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier AttributeOid;
		
		static SigningCertificateV2Attr()
		{
			AttributeOid = AttributeOIDs.SIGNING_CERTIFICATE_V2;
		}
		
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID
		{
			get
			{
				return AttributeOid;
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SigningCertificateV2Attr() : 
				base()
		{
			// SHA-256 is the hash used whenever no GENERIC_DIGEST_ALG parameter is supplied.
			this.signingCertificateV2_digestalg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.SHA256;
		}
		
		/// <summary>
		/// Read by _createESSCertIDv2 to hash every certificate, whatever the aDigestAlgs entries
		/// say.
		/// </summary>
		private tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg signingCertificateV2_digestalg;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException" })]
		private tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificateV2 _createSigningCertificateV2(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate[] aCertificates, tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg[] aDigestAlgs, tr.gov.galrebex.renvevik.raldevia.asn.x509.PolicyInformation[] aPolicyInfs)
		{
			tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfESSCertIDv2 aESSCertIDv2s = _createESSCertIDv2(aCertificates, aDigestAlgs);
			
			tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfPolicyInformation aPolicyInformations = null;
			// A null or empty array leaves the policies sequence null, so no policies are encoded.
			if (aPolicyInfs != null && aPolicyInfs.Length != 0)
			{
				aPolicyInformations = new tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfPolicyInformation(aPolicyInfs);
			}
			
			tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificateV2 sgnCert = new tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificateV2(aESSCertIDv2s, aPolicyInformations);
			return sgnCert;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException" })]
		private tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfESSCertIDv2 _createESSCertIDv2(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate[] aCertificates, tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg[] aDigestAlgs)
		{
			// aDigestAlgs is indexed in parallel with aCertificates, so it must be at least as
			// long or the loop throws an index exception.
			tr.gov.galrebex.renvevik.raldevia.asn.cms.ESSCertIDv2[] aESSCertIDv2 = new tr.gov.galrebex.renvevik.raldevia.asn.cms.ESSCertIDv2[aCertificates.Length];
			for (int i = 0; i < aCertificates.Length; i++)
			{
				tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate certificate = aCertificates[i];
				// The hash uses the field, not aDigestAlgs[i]. From setValue both hold the same
				// algorithm, so the hash and the identifier agree.
				global::com.garlabex.asn1j.runtime.Asn1OctetString asn1HashValue = new global::com.garlabex.asn1j.runtime.Asn1OctetString(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeUtil.createOtherHashValue(certificate.getEncoded(), this.signingCertificateV2_digestalg));
				tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier algID = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier(aDigestAlgs[i].getOID());
				// This is a reference comparison against the SHA256 instance. On a match the
				// algorithm identifier is dropped (null), since SHA-256 is the default hash for
				// ESSCertIDv2. For example, [SHA256] gives no identifier, while a different
				// algorithm is written out explicitly.
				if ((object)aDigestAlgs[i] == (object)tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.SHA256)
				{
					algID = null;
				}
				tr.gov.galrebex.renvevik.raldevia.asn.cms.IssuerSerial tmpSerial = tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeUtil.createIssuerSerial(certificate);
				aESSCertIDv2[i] = new tr.gov.galrebex.renvevik.raldevia.asn.cms.ESSCertIDv2(algID, asn1HashValue, tmpSerial);
			}
			
			tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfESSCertIDv2 essSequence = new tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfESSCertIDv2(aESSCertIDv2);
			return essSequence;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException" })]
		public override void setValue()
		{
			// The certificate path takes precedence: if both parameters are set,
			// GENERIC_SIGNING_CERTIFICATE_V2 is ignored.
			object ecertificateObj = mAttParams.get(GENERIC_ECERTIFICATES);
			if (ecertificateObj != null)
			{
				tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate certificate;
				try
				{
					certificate = (tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate)ecertificateObj;
				}
				catch (global::System.Exception e)
				{
					// Only exceptions that map to ClassCastException become a
					// CMSSignatureException naming the parameter and the expected type; any other
					// exception is rethrown unchanged.
					global::java.lang.ClassCastException classCastException = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.ClassCastException>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (classCastException == null) throw;
					throw new CMSSignatureException(getInvalidParamMsg(GENERIC_ECERTIFICATES, "ECertificate"), classCastException);
				}
				
				object digestAlgorithm = mAttParams.get(GENERIC_DIGEST_ALG);
				tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg digestAlg;
				try
				{
					// When the parameter is absent, the field keeps its current value, which is
					// SHA-256 unless an earlier setValue call on this instance stored another
					// algorithm.
					if (digestAlgorithm != null)
					{
						digestAlg = (tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg)digestAlgorithm;
						signingCertificateV2_digestalg = digestAlg;
					}
				}
				catch (global::System.Exception e)
				{
					global::java.lang.ClassCastException classCastException = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.ClassCastException>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (classCastException == null) throw;
					throw new CMSSignatureException(getInvalidParamMsg(GENERIC_DIGEST_ALG, "DigestAlg"), classCastException);
				}
				
				// Builds from exactly one certificate and one digest algorithm, with no policy
				// information.
				_setValue(_createSigningCertificateV2(new tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate[] { certificate }, new tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg[] { signingCertificateV2_digestalg }, null));
				return ;
			}
			object sgnCertObj = mAttParams.get(GENERIC_SIGNING_CERTIFICATE_V2);
			
			// Neither a certificate nor a prepared value was supplied, so there is nothing to
			// encode.
			if (sgnCertObj == null)
			{
				throw new NullParameterException(GENERIC_SIGNING_CERTIFICATE_V2 + " parameter can not be empty!");
			}
			
			// This cast has no catch, so a wrong type escapes as the cast exception itself rather
			// than as a CMSSignatureException.
			tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificateV2 sgnCert = (tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificateV2)sgnCertObj;
			
			_setValue(sgnCert);
		}

        public override bool isSigned()
		{
			// Reports the attribute as signed in every case, so it belongs among the signed
			// attributes.
			return true;
		}

        public override global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier getAttributeOID()
		{
			return AttributeOid;
		}
	}
}
