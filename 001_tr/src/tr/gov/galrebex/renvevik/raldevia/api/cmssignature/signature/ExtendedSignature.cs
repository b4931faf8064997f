/*
 * Turns an existing CMS signature into an archive-type (ESA) signature by adding revocation data
 * and an archive time stamp to its signer info as unsigned attributes. The source type passed to
 * _convert picks how much is added first: BES/EPES and EST signatures get the signer's revocation
 * values, ESC and ESX signatures get values resolved from their stored references, and XLong or
 * ESA signatures only get revocation data for their latest time stamps. Every path ends in
 * AddArchiveTimeStamp. The methods share one parameter Map, which carries settings in and cached
 * or intermediate values between steps.
 */
using System;

using com.garlabex.asn1j.runtime;
using IKVM.Runtime;
using java.lang;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check;
using tr.gov.galrebex.renvevik.raldevia.api.signature.certval;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate;
using AttributeOIDs = tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature
{
	public class ExtendedSignature : BaseSignature2
	{
		/// <summary>
		/// Cyclic XOR mask used by Decode to build the parameter-key strings below; changing it
		/// changes every key.
		/// </summary>
		private static readonly int[] KeyMask = { 38, 123, 98, 49, 80 };

		private static readonly string RevocationValuesKey = Decode("v$!t\u0002r2$x\u0013g/'n\u0002c--r\u0011r2-\u007F\u000Fj21e");
		private static readonly string InvalidRevocationValuesMessage = "";
		private static readonly string SignerCertificateKey = Decode("v$1x\u0017h2,v\u000Fe>0e\u0019`2!p\u0004c");
		private static readonly string MissingTimeStampMessage = "";
		private static readonly string ConversionFlagKey = Decode("v$4p\u001Co?#e\u0015y8'c\u0004o=+r\u0011r>=s\u0015`40t\u000Fu2%\u007F\u0019h<");
		internal static readonly string SignerInfoKey = Decode("v$1x\u0017h>0n\u0019h=-");
		private static readonly string CalculatedDigestKey = Decode("v$2c\u0015y8#}\u0013s7#e\u0015b$6x\u001Dc(6p\u001Dv$*p\u0003n");
		private static readonly string ValidateArchiveKey = Decode("v$4p\u001Co?#e\u0015y/+|\u0015u/#|\0y,*x\u001Cc$1x\u0017h2,v");
		internal static readonly string SignedDataKey = Decode("v$1x\u0017h>&n\u0014g/#");
		private static readonly string ValidationInfoResolverKey = Decode("v$4p\u001Co?#e\u0019i5=x\u001E`4=c\u0015u4.g\u0015t");

		/// <summary>
		/// Restores a key string by XOR-ing each character with KeyMask, cycling through the mask:
		/// character index 5 uses KeyMask[0] = 38, index 6 uses KeyMask[1] = 123.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ KeyMask[i % KeyMask.Length]);
			}
			return new string(chars);
		}

		public static void DoNothing()
		{
		}

		/// <summary>
		/// Adds the signer certificate's revocation values to the signed data. It takes a List
		/// cached in the map if one is present; otherwise it validates the signer certificate at
		/// the given time and collects the revocation references from that result.
		/// </summary>
		private void AddCertificateRevocationValues(Map parameters, Calendar time)
		{
			object cached = parameters.get(RevocationValuesKey);
			List revocationValues;
			if (cached != null)
			{
				try
				{
					revocationValues = (List)cached;
				}
				catch (InvalidCastException ex)
				{
					// Anything cached under this key that is not a List is reported as a
					// CMSSignatureException rather than a cast error.
					throw new CMSSignatureException(InvalidRevocationValuesMessage, ex);
				}
			}
			else
			{
				// The signer certificate must be in the map under this key for the lookup to run.
				ECertificate signerCertificate = (ECertificate)parameters.get(SignerCertificateKey);
				CertRevocationInfoFinder finder = new CertRevocationInfoFinder(true);
				CertificateStatusInfo statusInfo = finder.validateCertificate(signerCertificate, parameters, time);
				revocationValues = finder.getCertRevRefs(statusInfo);
				parameters.put(RevocationValuesKey, cached);
			}
			_addCertRevocationValuesToSignedData(revocationValues);
		}

		/// <summary>
		/// Puts the signed data and signer info into the map so the archive attribute can compute
		/// its digest over them, then attaches the attribute as unsigned. If the map's validation
		/// flag is set, the new signature is checked against all three archive time stamp versions.
		/// </summary>
		private void AddArchiveTimeStamp(Map parameters)
		{
			parameters.put(SignedDataKey, mSignedData.getSignedData());
			parameters.put(SignerInfoKey, mSignerInfo);
			ArchiveTimeStampAttr archiveAttr = new ArchiveTimeStampAttr();
			archiveAttr.setParameters(parameters);
			archiveAttr.setValue();
			mSignerInfo.addUnsignedAttribute(archiveAttr.getAttribute());
			byte[] digest = archiveAttr.getCalculatedMessageDigest();
			// The map must hold a Boolean under this key; this step reads it without a fallback.
			java.lang.Boolean validate = (java.lang.Boolean)parameters.get(ValidateArchiveKey);
			if (validate.booleanValue())
			{
				ArrayList checkers = new ArrayList();
				checkers.add(new ArchiveTimeStampAttrChecker());
				checkers.add(new ArchiveTimeStampV2AttrChecker());
				checkers.add(new ArchiveTimeStampV3AttrChecker());
				CheckAllChecker checker = new CheckAllChecker(checkers, true);
				// The checks run on a copy of the map, so removing the signer certificate and
				// adding the digest leave the caller's map unchanged.
				HashMap checkParameters = new HashMap(parameters);
				checkParameters.remove(SignerCertificateKey);
				checkParameters.put(CalculatedDigestKey, digest);
				checker.setParameters(checkParameters);
				CheckerResult result = new CheckerResult();
				// A failed check logs the checker result and aborts with a localized error,
				// leaving the attribute already added to the signer info.
				if (!checker.check(this, result))
				{
					msLogger.error(result.toString());
					string message = CMSSignatureI18n.getMsg(E_KEYS.ARCHIVE_TIMESTAMP_CHECK_FAILED, new string[0]);
					throw new CMSSignatureException(message);
				}
			}
		}

		/// <summary>
		/// Requires at least one time stamp of the given type. For each one, it fetches revocation
		/// data for the time stamp's certificate. When an ESAv2 signature exists in the signed
		/// data, that data is stored on the time stamp attribute itself; otherwise it goes into the
		/// signed data.
		/// </summary>
		private void AddTimeStampRevocationValues(Map parameters, Asn1ObjectIdentifier timeStampOid)
		{
			List timeStamps = mSignerInfo.getUnsignedAttribute(timeStampOid);
			if (timeStamps.isEmpty())
			{
				throw new CMSSignatureException(MissingTimeStampMessage);
			}
			Iterator iterator = timeStamps.iterator();
			while (iterator.hasNext())
			{
				EAttribute timeStamp = (EAttribute)iterator.next();
				List revocationValues = _getTSCertRevocationList(timeStamp, parameters);
				if (mSignedData.checkIfAnyESAv2Exist())
				{
					_addTSCertRevocationValues(revocationValues, timeStamp);
				}
				else
				{
					_addCertRevocationValuesToSignedData(revocationValues);
				}
			}
		}

		/// <summary>
		/// Order matters: the time stamps' revocation data has to be in place before the archive
		/// time stamp is computed over the signature.
		/// </summary>
		private void ArchiveOverTimeStamps(Map parameters, Asn1ObjectIdentifier timeStampOid)
		{
			AddTimeStampRevocationValues(parameters, timeStampOid);
			AddArchiveTimeStamp(parameters);
		}

		/// <summary>
		/// Rebuilds full values from the signature's complete certificate and revocation
		/// references, using the resolver from the map. Only the first attribute of each reference
		/// type is read; a missing attribute throws on get(0), which _convert rewraps.
		/// </summary>
		private void AddValuesFromReferences(Map parameters)
		{
			List attributes = mSignerInfo.getUnsignedAttribute(AttributeOIDs.id_aa_ets_certificateRefs);
			ECompleteCertificateReferences certificateReferences = new ECompleteCertificateReferences(((EAttribute)attributes.get(0)).getValue(0));
			ValidationInfoResolver resolver = (ValidationInfoResolver)parameters.get(ValidationInfoResolverKey);
			ValueFinderFromElsewhere finder = new ValueFinderFromElsewhere(resolver);
			finder.findCertValues(certificateReferences).getObject();
			attributes = mSignerInfo.getUnsignedAttribute(AttributeOIDs.id_aa_ets_revocationRefs);
			ECompleteRevocationReferences revocationReferences = new ECompleteRevocationReferences(((EAttribute)attributes.get(0)).getValue(0));
			finder.findRevocationValues(revocationReferences).getObject();
			ArrayList ocspResponses = new ArrayList();
			Iterator iterator = finder.getOCSPs().iterator();
			while (iterator.hasNext())
			{
				EBasicOCSPResponse basicResponse = (EBasicOCSPResponse)iterator.next();
				OCSPResponseStatus status = OCSPResponseStatus.successful();
				// Each basic OCSP response is wrapped as a full OCSPResponse with status
				// successful and a ResponseBytes of type id-pkix-ocsp-basic before it is stored.
				EOCSPResponse response = new EOCSPResponse(new OCSPResponse(status, new ResponseBytes(_ocspValues.id_pkix_ocsp_basic, basicResponse.getEncoded())));
				ocspResponses.add(response);
			}
			_addCertRevocationValuesToSignedData(finder.getCertificates(), finder.getCRLs(), ocspResponses);
		}

		internal ExtendedSignature(BaseSignedData signedData) : base(signedData)
		{
			mSignatureType = ESignatureType.TYPE_ESA;
		}

		internal ExtendedSignature(BaseSignedData signedData, ESignerInfo signerInfo) : base(signedData, signerInfo)
		{
			mSignatureType = ESignatureType.TYPE_ESA;
		}

		/// <summary>
		/// Adds the signer's revocation values as of the current time before the archive time
		/// stamp, so the time stamp is computed over them.
		/// </summary>
		protected internal override void _addUnsignedAttributes(Map aParameters)
		{
			base._addUnsignedAttributes(aParameters);
			AddCertificateRevocationValues(aParameters, Calendar.getInstance());
			AddArchiveTimeStamp(aParameters);
		}

		/// <summary>
		/// Chooses the upgrade path from the signature's current type aType.
		/// </summary>
		protected internal override void _convert(ESignatureType aType, Map aParamMap)
		{
			bool esaV2Exists = mSignedData.checkIfAnyESAv2Exist();
			aParamMap.put(SignerInfoKey, mSignerInfo);
			if (aType == ESignatureType.TYPE_BES || aType == ESignatureType.TYPE_EPES)
			{
				// BES/EPES: the conversion flag goes into the shared map before either branch
				// runs.
				aParamMap.put(ConversionFlagKey, java.lang.Boolean.valueOf(true));
				if (esaV2Exists)
				{
					// When an ESAv2 already exists, the signature is first upgraded to XLong, then
					// archived over its signature time stamps.
					ESXLong longSignature = new ESXLong(mSignedData, mSignerInfo);
					longSignature._convert(aType, aParamMap);
					ArchiveOverTimeStamps(aParamMap, AttributeOIDs.id_aa_signatureTimeStampToken);
				}
				else
				{
					AddCertificateRevocationValues(aParamMap, Calendar.getInstance());
					AddArchiveTimeStamp(aParamMap);
				}
			}
			else if (aType == ESignatureType.TYPE_EST)
			{
				if (esaV2Exists)
				{
					ESXLong longSignature = new ESXLong(mSignedData, mSignerInfo);
					longSignature._convert(aType, aParamMap);
				}
				else
				{
					Calendar signingTime;
					try
					{
						// EST revocation values are gathered at the time from getTime rather than
						// the current time; failures are rewrapped as CMSSignatureException.
						signingTime = getTime();
					}
					catch (RALDEVIAException ex)
					{
						throw new CMSSignatureException(ex);
					}
					AddCertificateRevocationValues(aParamMap, signingTime);
				}
				ArchiveOverTimeStamps(aParamMap, AttributeOIDs.id_aa_signatureTimeStampToken);
			}
			else if (aType == ESignatureType.TYPE_ESXLong || aType == ESignatureType.TYPE_ESXLong_Type1
				|| aType == ESignatureType.TYPE_ESXLong_Type2 || aType == ESignatureType.TYPE_ESA)
			{
				Asn1ObjectIdentifier timeStampOid = null;
				// The ordinal map turns the type into a case 1–4, which selects the newest time
				// stamp whose certificates still need revocation data.
				switch (SignatureTypeOrdinalMap.OrdinalMap[aType.ordinal()])
				{
					case 1:
						timeStampOid = AttributeOIDs.id_aa_ets_escTimeStamp;
						break;
					case 2:
						timeStampOid = AttributeOIDs.id_aa_ets_certCRLTimestamp;
						break;
					case 3:
						timeStampOid = AttributeOIDs.id_aa_signatureTimeStampToken;
						break;
					case 4:
						timeStampOid = AttributeOIDs.id_aa_ets_archiveTimestampV2;
						break;
				}
				// An ESA source whose signer is already ESAV3 uses the V3 archive time stamp OID
				// instead of V2.
				if (timeStampOid == AttributeOIDs.id_aa_ets_archiveTimestampV2 && _checkIfSignerIsESAV3())
				{
					timeStampOid = AttributeOIDs.id_aa_ets_archiveTimestampV3;
				}
				ArchiveOverTimeStamps(aParamMap, timeStampOid);
			}
			else if (aType == ESignatureType.TYPE_ESC || aType == ESignatureType.TYPE_ESX_Type1
				|| aType == ESignatureType.TYPE_ESX_Type2)
			{
				try
				{
					AddValuesFromReferences(aParamMap);
				}
				catch (System.Exception ex)
				{
					java.lang.Throwable.instancehelper_printStackTrace(ex);
					throw new CMSSignatureException(ex);
				}
				// After the referenced values are added, the archive covers the signature's newest
				// time stamp: the signature time stamp for ESC, the ESC time stamp for type 1, the
				// cert/CRL time stamp for type 2.
				if (aType == ESignatureType.TYPE_ESC)
				{
					ArchiveOverTimeStamps(aParamMap, AttributeOIDs.id_aa_signatureTimeStampToken);
				}
				else if (aType == ESignatureType.TYPE_ESX_Type1)
				{
					ArchiveOverTimeStamps(aParamMap, AttributeOIDs.id_aa_ets_escTimeStamp);
				}
				else if (aType == ESignatureType.TYPE_ESX_Type2)
				{
					ArchiveOverTimeStamps(aParamMap, AttributeOIDs.id_aa_ets_certCRLTimestamp);
				}
			}
		}
	}
}
