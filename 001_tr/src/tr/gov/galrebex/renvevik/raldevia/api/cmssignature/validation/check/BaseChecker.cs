namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	/// <summary>
	/// Common part of the CMS signature checkers: keeps the parameter map and runs the checker's own
	/// _check; a result whose status the checker left unset gets ocp when it passed, ocq when not.
	/// </summary>
	public abstract class BaseChecker : java.lang.Object, Checker
	{
		/// <summary>Shared flag flipped by the message bundles' constructors.</summary>
		public static bool d;

		[IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;")]
		private java.util.Map mParameters = new java.util.HashMap();

		protected internal static readonly org.slf4j.Logger msLogger = org.slf4j.LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<BaseChecker>.Value);

		/// <summary>Called from the checkers' static initialisers; it has nothing to set up.</summary>
		public static void InitializeStatics()
		{
		}

		/// <summary>Called by the archive-timestamp checkers before they build their sub-checkers; nothing to set up.</summary>
		public static void ReservedStaticHook()
		{
		}

		/// <summary>True when the digest of aContent with aAlg equals aHash.</summary>
		protected internal virtual bool _checkDigest(byte[] aHash, java.io.InputStream aContent, tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg aAlg)
		{
			byte[] digest = tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil.digestStream(aAlg, aContent, 8192);
			return java.util.Arrays.equals(aHash, digest);
		}

		/// <summary>The first (encoded) value of an attribute.</summary>
		protected internal virtual byte[] _getAttributeValue(tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute aAttribute)
		{
			return aAttribute.getValue(0);
		}

		/// <summary>The first (encoded) value of a decoded attribute.</summary>
		protected internal virtual byte[] _getAttributeValue(tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute aAttribute)
		{
			return aAttribute.values.elements[0].value;
		}

		/// <summary>The signed-data being validated: the ESignedData the validator put among the parameters.</summary>
		protected internal virtual tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData getSignedData()
		{
			java.util.Iterator it = mParameters.values().iterator();
			while (it.hasNext())
			{
				tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData sd = it.next() as tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData;
				if (sd != null)
					return sd;
			}
			return null;
		}

		public virtual void setParameters(java.util.Map aParameters)
		{
			mParameters = aParameters ?? new java.util.HashMap();
		}

		public virtual java.util.Map getParameters()
		{
			return mParameters;
		}

		public virtual bool check(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.Signer aSigner, CheckerResult aCheckerResult)
		{
			bool result = _check(aSigner, aCheckerResult);
			if (aCheckerResult.getResultStatus() == null)
				aCheckerResult.setResultStatus(result ? Types.CheckerResult_Status.ocp : Types.CheckerResult_Status.ocq);
			return result;
		}

		protected internal abstract bool _check(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.Signer aSigner, CheckerResult aCheckerResult);
	}
}
