namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature
{
	/// <summary>
	/// CAdES signature levels. Callers name the same level in several forms: obd BES, obe EPES,
	/// obf EST (T), obg ES-C (C), obh ES-X type 1, obi ES-X type 2 (timestamped certs and CRLs),
	/// obk ES-XL, obl ES-XL type 1, obm ES-XL type 2, obo ES-A; obn has no caller that shows its level.
	/// </summary>
	[System.Serializable]
	public sealed partial class ESignatureType : java.lang.Enum
	{
		public static readonly ESignatureType obd = new ESignatureType("obd", 0);
		public static readonly ESignatureType obe = new ESignatureType("obe", 1);
		public static readonly ESignatureType obf = new ESignatureType("obf", 2);
		public static readonly ESignatureType obg = new ESignatureType("obg", 3);
		public static readonly ESignatureType obh = new ESignatureType("obh", 4);
		public static readonly ESignatureType obi = new ESignatureType("obi", 5);
		public static readonly ESignatureType obk = new ESignatureType("obk", 6);
		public static readonly ESignatureType obl = new ESignatureType("obl", 7);
		public static readonly ESignatureType obm = new ESignatureType("obm", 8);
		public static readonly ESignatureType obn = new ESignatureType("obn", 9);
		public static readonly ESignatureType obo = new ESignatureType("obo", 10);

		public static ESignatureType TYPE_BES { get { return obd; } }
		public static ESignatureType BES { get { return obd; } }
		public static ESignatureType TYPE_EPES { get { return obe; } }
		public static ESignatureType EPES { get { return obe; } }
		public static ESignatureType ES { get { return obe; } }
		public static ESignatureType TYPE_EST { get { return obf; } }
		public static ESignatureType EST { get { return obf; } }
		public static ESignatureType T { get { return obf; } }
		public static ESignatureType TYPE_ESC { get { return obg; } }
		public static ESignatureType C { get { return obg; } }
		public static ESignatureType TYPE_ESX_Type1 { get { return obh; } }
		public static ESignatureType TYPE_ESX_Type2 { get { return obi; } }
		public static ESignatureType ESX_TYPE_2 { get { return obi; } }
		public static ESignatureType TimestampedCert { get { return obi; } }
		public static ESignatureType TYPE_ESXLong { get { return obk; } }
		public static ESignatureType TYPE_ESXLong_Type1 { get { return obl; } }
		public static ESignatureType ESXLong1 { get { return obl; } }
		public static ESignatureType TYPE_ESXLong_Type2 { get { return obm; } }
		public static ESignatureType ESXLong2 { get { return obm; } }
		public static ESignatureType TYPE_ESA { get { return obo; } }

		private static readonly ESignatureType[] allValues = { obd, obe, obf, obg, obh, obi, obk, obl, obm, obn, obo };

		private ESignatureType(string name, int ordinal) : base(name, ordinal) { }

		public static ESignatureType[] values() { return (ESignatureType[])allValues.Clone(); }

		private static readonly com.garlabex.asn1j.runtime.Asn1ObjectIdentifier ContentType =
			new com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(new int[] { 1, 2, 840, 113549, 1, 9, 3 });

		/// <summary>
		/// Signed attributes a signer of this level must carry: messageDigest, and contentType for a
		/// signer that is not a counter-signer (a counter-signature has none); the policy-based levels
		/// (EPES) add signaturePolicyIdentifier. The signing-certificate attribute (v1 or v2) is
		/// checked apart by SignatureParser.
		/// </summary>
		public com.garlabex.asn1j.runtime.Asn1ObjectIdentifier[] getMandatorySignedAttributes(bool aIsCounterSigner)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			list.add(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.npl);
			if (!aIsCounterSigner)
				list.add(ContentType);
			if (this == obe)
				list.add(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.npf);
			return (com.garlabex.asn1j.runtime.Asn1ObjectIdentifier[])list.toArray(new com.garlabex.asn1j.runtime.Asn1ObjectIdentifier[list.size()]);
		}

		/// <summary>
		/// Unsigned attributes a signer of this level must carry: EST the signature timestamp; ES-C
		/// adds the complete certificate and revocation references; ES-X type 1 / type 2 add the
		/// ES-C timestamp / the timestamped refs; ES-XL adds the certificate and revocation values
		/// to ES-C, and its types 1 and 2 the two timestamps again. ES-A (obo) is matched by
		/// SignatureParser on its archive timestamps; obn, whose level no caller shows, asks for the
		/// ES-XL set plus an archive timestamp, so it never outranks obo.
		/// </summary>
		public com.garlabex.asn1j.runtime.Asn1ObjectIdentifier[] getMandatoryUnSignedAttributes()
		{
			java.util.ArrayList list = new java.util.ArrayList();
			if (ordinal() >= obf.ordinal())
				list.add(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nov);
			if (ordinal() >= obg.ordinal())
			{
				list.add(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.noo);
				list.add(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nop);
			}
			if (this == obh || this == obl)
				list.add(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.now);
			if (this == obi || this == obm)
				list.add(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nox);
			if (this == obk || this == obl || this == obm || this == obn || this == obo)
			{
				list.add(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nos);
				list.add(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nou);
			}
			if (this == obn)
				list.add(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.noy);
			return (com.garlabex.asn1j.runtime.Asn1ObjectIdentifier[])list.toArray(new com.garlabex.asn1j.runtime.Asn1ObjectIdentifier[list.size()]);
		}

		/// <summary>
		/// The signer object of level aType over aSignerInfo (a new SignerInfo when null): BES, EPES,
		/// SignatureWithTimestamp (EST), CompleteReferencesSignature (ES-C), CadesCSignature (ES-X
		/// type 1), TimeStampedCertsSignature (ES-X type 2), ESXLong (ES-XL and its type 1),
		/// ESXLong2 (ES-XL type 2), ExtendedSignature (ES-A).
		/// </summary>
		public static Signer createSigner(ESignatureType aType, BaseSignedData aSignedData, tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo aSignerInfo)
		{
			tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo signerInfo = aSignerInfo ?? new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo();
			string[] classes = { "BES", "EPES", "SignatureWithTimestamp", "CompleteReferencesSignature", "CadesCSignature", "TimeStampedCertsSignature", "ESXLong", "ESXLong", "ESXLong2", "ExtendedSignature", "ExtendedSignature" };
			// The level classes are found by name, as SignatureFactory finds the containers.
			System.Type type = typeof(ESignatureType).Assembly.GetType(typeof(ESignatureType).Namespace + "." + classes[aType.ordinal()], false);
			if (type == null)
			{
				throw new CMSSignatureException(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.SIGNING_FAILED, new string[] { aType.name() }));
			}
			BaseSignature2 signer;
			try
			{
				signer = (BaseSignature2)System.Activator.CreateInstance(type, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public, null, new object[] { aSignedData, signerInfo }, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
			signer.mSignatureType = aType;
			return signer;
		}
	}
}
