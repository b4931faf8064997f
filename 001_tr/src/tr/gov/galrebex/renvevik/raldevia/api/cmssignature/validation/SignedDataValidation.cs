using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation
{
	/// <summary>
	/// Validates every signer of an encoded signed-data (ContentInfo) with SignatureValidator. The
	/// certificates, CRLs and OCSP responses it hands the validator are the signed-data's own, those
	/// of the signers' certificate/revocation values attributes, and those among the parameters.
	/// </summary>
	public class SignedDataValidation : java.lang.Object
	{
		protected internal java.util.List mCerts = new java.util.ArrayList();

		protected internal java.util.List mCRLs = new java.util.ArrayList();

		/// <summary>The OCSP responses, as EBasicOCSPResponse (the form the checkers read).</summary>
		protected internal java.util.List mOCSPs = new java.util.ArrayList();

		/// <summary>Called from subclasses' static initialisers; nothing to set up.</summary>
		public static void InitializeStatics()
		{
		}

		public virtual SignedDataValidationResult verify(byte[] aSignedData, java.util.Map aParameters)
		{
			BaseSignedData signedData = new BaseSignedData(aSignedData);
			SignedDataValidationResult result = new SignedDataValidationResult();
			bool allValid = true;
			java.util.Iterator it = signedData.getSignerList().iterator();
			while (it.hasNext())
			{
				Signer signer = (Signer)it.next();
				_fillCertRevocationLists(signedData.getSignedData(), signer, aParameters);
				SignatureValidator validator = new SignatureValidator(aSignedData);
				validator.setCertificates(mCerts);
				validator.setCRLs(mCRLs);
				validator.setOCSPs(mOCSPs);
				SignatureValidationResult signatureResult = new SignatureValidationResult();
				validator.verify(signatureResult, signer, false, aParameters == null ? null : new java.util.HashMap(aParameters));
				result.addSignatureValidationResult(signatureResult);
				if (signatureResult.getSignatureStatus() != Types.Signature_Status.odh)
				{
					allValid = false;
				}
			}
			result.setSDStatus(allValid ? SignedData_Status.ALL_VALID : SignedData_Status.NOT_ALL_VALID);
			return result;
		}

		/// <summary>Fills the lists from the signed-data (all its signers' values attributes) and the parameters.</summary>
		protected internal virtual void _fillCertRevocationLists(ESignedData aSignedData, java.util.Map aParameters)
		{
			mCerts = new java.util.ArrayList();
			mCRLs = new java.util.ArrayList();
			mOCSPs = new java.util.ArrayList();
			addFromSignedData(aSignedData);
			for (int i = 0; i < aSignedData.getSignerInfoCount(); i++)
			{
				addFromSignerInfo(aSignedData.getSignerInfo(i));
			}
			addFromParameters(aParameters);
		}

		/// <summary>Fills the lists from the signed-data, aSigner's values attributes and the parameters.</summary>
		protected internal virtual void _fillCertRevocationLists(ESignedData aSignedData, Signer aSigner, java.util.Map aParameters)
		{
			mCerts = new java.util.ArrayList();
			mCRLs = new java.util.ArrayList();
			mOCSPs = new java.util.ArrayList();
			addFromSignedData(aSignedData);
			addFromSignerInfo(aSigner.getSignerInfo());
			addFromParameters(aParameters);
		}

		private static void addAllNew(java.util.List aTarget, java.util.List aValues)
		{
			java.util.Iterator it = aValues.iterator();
			while (it.hasNext())
			{
				object value = it.next();
				if (value != null && !aTarget.contains(value))
				{
					aTarget.add(value);
				}
			}
		}

		private void addFromSignedData(ESignedData aSignedData)
		{
			addAllNew(mCerts, aSignedData.getCertificates());
			addAllNew(mCRLs, aSignedData.getCRLs());
			java.util.Iterator it = aSignedData.getOSCPResponses().iterator();
			while (it.hasNext())
			{
				EBasicOCSPResponse basic = ((EOCSPResponse)it.next()).getBasicOCSPResponse();
				if (basic != null && !mOCSPs.contains(basic))
				{
					mOCSPs.add(basic);
				}
			}
		}

		private void addFromSignerInfo(ESignerInfo aSignerInfo)
		{
			java.util.Iterator it = aSignerInfo.getUnsignedAttribute(AttributeOIDs.nos).iterator();
			while (it.hasNext())
			{
				try
				{
					ECertificateValues values = new ECertificateValues(((EAttribute)it.next()).getValue(0));
					for (int i = 0; i < values.getCertificateCount(); i++)
					{
						addAllNew(mCerts, java.util.Collections.singletonList(values.getCertificate(i)));
					}
				}
				catch (tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException ex)
				{
					throw new CMSSignatureException(ex);
				}
			}
			it = aSignerInfo.getUnsignedAttribute(AttributeOIDs.nou).iterator();
			while (it.hasNext())
			{
				ERevocationValues values;
				try
				{
					values = new ERevocationValues(((EAttribute)it.next()).getValue(0));
				}
				catch (tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException ex)
				{
					throw new CMSSignatureException(ex);
				}
				for (int i = 0; i < values.getCRLCount(); i++)
				{
					addAllNew(mCRLs, java.util.Collections.singletonList(values.getCRL(i)));
				}
				for (int i = 0; i < values.getBasicOCSPResponseCount(); i++)
				{
					addAllNew(mOCSPs, java.util.Collections.singletonList(values.getBasicOCSPResponse(i)));
				}
			}
		}

		private void addFromParameters(java.util.Map aParameters)
		{
			if (aParameters == null)
			{
				return;
			}
			java.util.Iterator it = aParameters.values().iterator();
			while (it.hasNext())
			{
				java.util.List list = it.next() as java.util.List;
				if (list == null)
				{
					continue;
				}
				java.util.Iterator values = list.iterator();
				while (values.hasNext())
				{
					object value = values.next();
					if (value is tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate && !mCerts.contains(value))
						mCerts.add(value);
					else if (value is tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL && !mCRLs.contains(value))
						mCRLs.add(value);
					else if (value is EBasicOCSPResponse && !mOCSPs.contains(value))
						mOCSPs.add(value);
					else if (value is EOCSPResponse && !mOCSPs.contains(((EOCSPResponse)value).getBasicOCSPResponse()))
						mOCSPs.add(((EOCSPResponse)value).getBasicOCSPResponse());
				}
			}
		}
	}
}
