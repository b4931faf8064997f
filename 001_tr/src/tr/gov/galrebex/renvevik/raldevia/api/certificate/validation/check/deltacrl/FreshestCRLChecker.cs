namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.deltacrl
{
	using System.Runtime.Serialization;
	using IKVM.Attributes;
	using ECRL = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL;
	using CRLStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.CRLStatusInfo;

	/// <summary>Records whether the CRL names a freshest (delta) CRL (RFC 5280, 5.2.6); a CRL without one passes, as it needs no delta.</summary>
	[System.Serializable]
	public class FreshestCRLChecker : DeltaCRLChecker
	{
		/// <summary>Details of the freshest CRL check.</summary>
		[global::System.Serializable]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
		public sealed class FreshestCRLCheckStatus : global::java.lang.Enum, tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.CheckStatus
		{
			/// <summary>The CRL names where its freshest (delta) CRL is.</summary>
			public static readonly FreshestCRLCheckStatus FOUND = new FreshestCRLCheckStatus("FOUND", 0, "The CRL names where its freshest (delta) CRL is.");
			/// <summary>The CRL has no freshest CRL extension.</summary>
			public static readonly FreshestCRLCheckStatus NOT_EXIST = new FreshestCRLCheckStatus("NOT_EXIST", 1, "The CRL has no freshest CRL extension.");
			/// <summary>The freshest CRL it names was not found.</summary>
			public static readonly FreshestCRLCheckStatus NOT_FOUND = new FreshestCRLCheckStatus("NOT_FOUND", 2, "The freshest CRL it names was not found.");
			private static readonly FreshestCRLCheckStatus[] allValues = { FOUND, NOT_EXIST, NOT_FOUND };
			private readonly string mText;
			private FreshestCRLCheckStatus(string aName, int aOrdinal, string aText) : base(aName, aOrdinal) { mText = aText; }
			/// <summary>The text of the status in reports.</summary>
			public string getText() { return mText; }
			public static FreshestCRLCheckStatus[] values() { return (FreshestCRLCheckStatus[])allValues.Clone(); }
			public static FreshestCRLCheckStatus valueOf(string aName)
			{
				foreach (FreshestCRLCheckStatus value in allValues) if (value.name() == aName) return value;
				throw new global::java.lang.IllegalArgumentException("No enum constant " + aName);
			}
		}

		protected internal override PathValidationResult _check(ECRL aCRL, CRLStatusInfo aCRLStatusInfo)
		{
			Org.BouncyCastle.X509.X509Crl crl = BouncyCastleBridge.toBc(aCRL);
			if (crl.GetExtensionValue(Org.BouncyCastle.Asn1.X509.X509Extensions.FreshestCrl) != null)
			{
				aCRLStatusInfo.addDetail(this, FreshestCRLCheckStatus.FOUND, true);
			}
			else
			{
				aCRLStatusInfo.addDetail(this, FreshestCRLCheckStatus.NOT_EXIST, true);
			}
			return PathValidationResult.SUCCESS;
		}

		public FreshestCRLChecker()
		{
		}

		[HideFromJava]
		protected FreshestCRLChecker(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
