using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	/// <summary>
	/// Attribute (and content-type) identifiers of CMS/CAdES signatures. Each obfuscated name takes
	/// the identifier its callers show: the attribute class or checker that uses it.
	/// </summary>
	public class AttributeOIDs : java.lang.Object
	{
		private static Asn1ObjectIdentifier smime(int a) { return new Asn1ObjectIdentifier(new int[] { 1, 2, 840, 113549, 1, 9, 16, 2, a }); }

		// signed attributes
		/// <summary>messageDigest (MessageDigestAttrChecker).</summary>
		public static readonly Asn1ObjectIdentifier npl = new Asn1ObjectIdentifier(new int[] { 1, 2, 840, 113549, 1, 9, 4 });
		/// <summary>signingTime (CertificateChecker reads it as the signing time).</summary>
		public static readonly Asn1ObjectIdentifier npm = new Asn1ObjectIdentifier(new int[] { 1, 2, 840, 113549, 1, 9, 5 });
		/// <summary>counterSignature (CounterSignatureAttr).</summary>
		public static readonly Asn1ObjectIdentifier npn = new Asn1ObjectIdentifier(new int[] { 1, 2, 840, 113549, 1, 9, 6 });
		/// <summary>signingCertificate (SigningCertificateAttr).</summary>
		public static readonly Asn1ObjectIdentifier npc = smime(12);
		/// <summary>signaturePolicyIdentifier (adds the SignaturePolicyChecker).</summary>
		public static readonly Asn1ObjectIdentifier npf = smime(15);
		/// <summary>signingCertificateV2 (SigningCertificateV2AttrChecker).</summary>
		public static readonly Asn1ObjectIdentifier npe = smime(47);
		public static readonly Asn1ObjectIdentifier SIGNING_CERTIFICATE_V2 = npe;
		/// <summary>contentTimeStamp (first of the timestamp kinds in CMSSigProviderUtil).</summary>
		public static readonly Asn1ObjectIdentifier npj = smime(20);

		// unsigned attributes
		/// <summary>signatureTimeStampToken.</summary>
		public static readonly Asn1ObjectIdentifier nov = smime(14);
		public static readonly Asn1ObjectIdentifier id_aa_signatureTimeStampToken = nov;
		public static readonly Asn1ObjectIdentifier ID_TIMESTAMP = nov;
		/// <summary>completeCertificateRefs (CompleteCertRefAttr).</summary>
		public static readonly Asn1ObjectIdentifier noo = smime(21);
		public static readonly Asn1ObjectIdentifier id_aa_ets_certificateRefs = noo;
		public static readonly Asn1ObjectIdentifier s_288 = noo;
		/// <summary>completeRevocationRefs.</summary>
		public static readonly Asn1ObjectIdentifier nop = smime(22);
		public static readonly Asn1ObjectIdentifier id_aa_ets_revocationRefs = nop;
		/// <summary>certValues (CertValuesAttr).</summary>
		public static readonly Asn1ObjectIdentifier nos = smime(23);
		public static readonly Asn1ObjectIdentifier s_289 = nos;
		/// <summary>revocationValues.</summary>
		public static readonly Asn1ObjectIdentifier nou = smime(24);
		public static readonly Asn1ObjectIdentifier id_aa_ets_revocationValues = nou;
		/// <summary>escTimeStamp, the ES-C timestamp (CAdES_C_TimeStampAttr).</summary>
		public static readonly Asn1ObjectIdentifier now = smime(25);
		public static readonly Asn1ObjectIdentifier id_aa_ets_escTimeStamp = now;
		/// <summary>certCRLTimestamp (TimeStampedCertsCrlsRefsAttrChecker).</summary>
		public static readonly Asn1ObjectIdentifier nox = smime(26);
		public static readonly Asn1ObjectIdentifier id_aa_ets_certCRLTimestamp = nox;
		/// <summary>archiveTimestamp (ArchiveTimeStampAttrChecker).</summary>
		public static readonly Asn1ObjectIdentifier noy = smime(27);
		/// <summary>archiveTimestampV2 (ArchiveTimeStampV2AttrChecker).</summary>
		public static readonly Asn1ObjectIdentifier noz = smime(48);
		public static readonly Asn1ObjectIdentifier id_aa_ets_archiveTimestampV2 = noz;
		/// <summary>archiveTimestampV3 (ArchiveTimeStampV3AttrChecker).</summary>
		public static readonly Asn1ObjectIdentifier npa = new Asn1ObjectIdentifier(new int[] { 0, 4, 0, 1733, 2, 4 });
		public static readonly Asn1ObjectIdentifier id_aa_ets_archiveTimestampV3 = npa;
		/// <summary>ATSHashIndex, inside an archiveTimestampV3 token.</summary>
		public static readonly Asn1ObjectIdentifier npb = new Asn1ObjectIdentifier(new int[] { 0, 4, 0, 1733, 2, 5 });

		// content types
		/// <summary>id-ct-TSTInfo: the content type of a timestamp token.</summary>
		public static readonly Asn1ObjectIdentifier npy = new Asn1ObjectIdentifier(new int[] { 1, 2, 840, 113549, 1, 9, 16, 1, 4 });
	}
}
