/*
 * Builds the value of a signed CMS attribute that holds a SigningCertificate structure. setValue
 * reads the inherited mAttParams map. If a certificate parameter is present, it is hashed with
 * DigestAlgorithm, paired with its issuer and serial, and wrapped as the only ESSCertID of a new
 * SigningCertificate. Otherwise a SigningCertificate passed directly is used unchanged. The static
 * constructor fills the string table, digest algorithm and OID before any instance runs.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute{
	public class SigningCertificateAttr:tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeValue{
		/// <summary>
		/// Used for every certificate hash in createCertIds; assigned once in the static
		/// constructor.
		/// </summary>
		private static tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg DigestAlgorithm;
		/// <summary>
		/// Returned both by getAttributeOID and by SigningCertificateOidValue, so both report the
		/// same identifier.
		/// </summary>
		internal static com.garlabex.asn1j.runtime.Asn1ObjectIdentifier SigningCertificateOid;
		/// <summary>
		/// Entries 0 and 1 are the parameter keys read by setValue; entries 2 and 3 are exception
		/// messages.
		/// </summary>
		private static string[] z;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SigningCertificateAttr():base(){
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException"})]
		private tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificate createSigningCertificate(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate[] certificates){
			tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfESSCertID certIds=createCertIds(certificates);
			tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificate signingCertificate=new tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificate(certIds);
			return signingCertificate;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException"})]
		private tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfESSCertID createCertIds(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate[] certificates){
			// The array is sized to the input, so an empty input yields an empty sequence; a null
			// array fails on Length.
			tr.gov.galrebex.renvevik.raldevia.asn.cms.ESSCertID[] certIds=new tr.gov.galrebex.renvevik.raldevia.asn.cms.ESSCertID[certificates.Length];
			for(int index=0;index<certificates.Length;index++){
				tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate certificate=certificates[index];
				// The hash covers the certificate's full encoding, computed by AttributeUtil with
				// DigestAlgorithm.
				com.garlabex.asn1j.runtime.Asn1OctetString hash=new com.garlabex.asn1j.runtime.Asn1OctetString(AttributeUtil.createOtherHashValue(certificate.getEncoded(),DigestAlgorithm));
				tr.gov.galrebex.renvevik.raldevia.asn.cms.IssuerSerial issuerSerial=AttributeUtil.createIssuerSerial(certificate);
				// Each ESSCertID keeps the position of its certificate in the input array.
				certIds[index]=new tr.gov.galrebex.renvevik.raldevia.asn.cms.ESSCertID(hash,issuerSerial);
			}
			tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfESSCertID sequence=new tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfESSCertID(certIds);
			return sequence;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException"})]
		public override void setValue(){
			// The certificate parameter is checked first and wins when both parameters are
			// present.
			object certificateParam=mAttParams.get(z[0]);
			if(certificateParam==null){
				object signingCertificateParam=mAttParams.get(z[1]);
				if(signingCertificateParam==null){
					// Reached only when neither parameter is present.
					throw new NullParameterException(z[2]);
				}
				// Unlike the certificate branch below, a failed cast here is not wrapped in
				// CMSSignatureException.
				tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificate signingCertificate=(tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificate)signingCertificateParam;
				_setValue(signingCertificate);
				return;
			}
			tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate certificate;
			try {
				certificate=(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate)certificateParam;
			} catch(System.InvalidCastException ex){
				// A certificate parameter of the wrong type is reported as a CMSSignatureException
				// carrying the cast error.
				throw new CMSSignatureException(z[3],ex);
			}
			// The one-element array means the resulting sequence holds exactly one ESSCertID.
			_setValue(createSigningCertificate(new tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate[]{certificate}));
		}
		/// <summary>
		/// Reports the attribute as a signed attribute.
		/// </summary>
		public override bool isSigned(){
			return true;
		}
		public override com.garlabex.asn1j.runtime.Asn1ObjectIdentifier getAttributeOID(){
			return SigningCertificateOid;
		}
		public static com.garlabex.asn1j.runtime.Asn1ObjectIdentifier SigningCertificateOidValue{
			[IKVM.Attributes.HideFromJavaAttribute]
			get{
				return SigningCertificateOid;
			}
		}
		/// <summary>
		/// Runs before first use of the class, so z, DigestAlgorithm and the OID are set before
		/// setValue reads them.
		/// </summary>
		static SigningCertificateAttr(){
			z=new string[]{
				decode("r\u0003t2ul\u0015i<ma\u0019u/{d\u0015d:fg"),
				decode("r\u0003j4pk\u0010b$ak\u001Bi>`}\u000Fn<|k\u0012`$qg\u000Es$sv\u0008u"),
				decode("q\u0015`5{l\u001Bx8wp\u0008n={a\u001Ds>\u0012R=U\u001A_G(U\u001E\u0012F9ĸ\u001E@K|I\u000E^N"),
				decode("q\u0015`5{l\u001Bx8wp\u0008n={a\u001Ds>\u0012R=U\u001A_G(U\u001EAK|d\u001E@V5A\u0012QC(B[FK,N\u0015VG|C\u001EĭK0")
			};
			DigestAlgorithm=global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.phu;
			SigningCertificateOid=global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.npc;
		}
		/// <summary>
		/// Each character is XORed with keyAt(index), and the result is interned. For example, the
		/// character at index 6 is XORed with 92.
		/// </summary>
		private static string decode(string encoded){
			char[] chars=encoded.ToCharArray();
			for(int index=0;index<chars.Length;index++){
				chars[index]=(char)(chars[index]^keyAt(index));
			}
			return string.Intern(new string(chars));
		}
		private static int keyAt(int index){
			// The key repeats every five characters, so index 7 gives 7 % 5 = 2 and the value 39.
			switch(index%5){
			case 0: 
				return 34;
			case 1: 
				return 92;
			case 2: 
				return 39;
			case 3: 
				return 123;
			default: 
				return 50;
			}
		}
	}
}
