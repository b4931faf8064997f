using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature
{
	/// <summary>
	/// One signer of a signed-data at a given level. Signing fills its SignerInfo (the mandatory
	/// signed attributes of the level, the optional ones, the signature); the level subclasses add
	/// their unsigned attributes in _addUnsignedAttributes and upgrade a signer of a lower level in
	/// _convert. Also the counter-signers, the timestamp times and the validation data a level
	/// carries (certificate and revocation values).
	/// </summary>
	public abstract class BaseSignature2 : java.lang.Object, Signer
	{
		protected internal static readonly org.slf4j.Logger msLogger = org.slf4j.LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<BaseSignature2>.Value);

		protected internal BaseSignedData mSignedData;

		protected internal ESignerInfo mSignerInfo;

		protected internal ESignatureType mSignatureType;

		/// <summary>The SignerInfo this signer counter-signs (null for a signer of the signed-data).</summary>
		protected internal ESignerInfo mParentSignerInfo;

		/// <summary>Called from the level classes' static initialisers; nothing to set up.</summary>
		public static void InitializeStatics()
		{
		}

		protected internal BaseSignature2(BaseSignedData aSignedData)
			: this(aSignedData, new ESignerInfo())
		{
		}

		protected internal BaseSignature2(BaseSignedData aSignedData, ESignerInfo aSignerInfo)
		{
			mSignedData = aSignedData;
			mSignerInfo = aSignerInfo ?? new ESignerInfo();
		}

		/// <summary>Upgrades a signer of level aType (this signer's SignerInfo) to this level.</summary>
		protected internal abstract void _convert(ESignatureType aType, java.util.Map aParameters);

		/// <summary>Adds the unsigned attributes of this level after signing; BES/EPES have none.</summary>
		protected internal virtual void _addUnsignedAttributes(java.util.Map aParameters)
		{
		}

		/// <summary>
		/// The signed attributes every signer carries: messageDigest, contentType (not for a
		/// counter-signer) and the signing certificate (v1 for SHA-1, else v2).
		/// </summary>
		protected internal virtual java.util.List _getMandatorySignedAttributes(bool aIsCounter, DigestAlg aAlg)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			list.add(new MessageDigestAttr());
			if (!aIsCounter)
			{
				list.add(new ContentTypeAttr());
			}
			if (aAlg.equals(DigestAlg.SHA1))
			{
				list.add(new SigningCertificateAttr());
			}
			else
			{
				list.add(new SigningCertificateV2Attr());
			}
			return list;
		}

		/// <summary>The parameters the attribute builders read: the caller's, plus the signer certificate, the content, the digest algorithm and this SignerInfo.</summary>
		private java.util.Map attributeParameters(java.util.Map aParameters, ISignable aContent, ECertificate aCertificate, DigestAlg aDigestAlg)
		{
			java.util.Map parameters = aParameters ?? new java.util.HashMap();
			parameters.put(SignatureWithTimestamp.Texts[2], aCertificate);
			parameters.put(SignatureWithTimestamp.Texts[6], mSignerInfo);
			parameters.put(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.MessageDigestAttrChecker.strings[1], aContent);
			parameters.put(SignatureTimeStampAttr.Messages[0], aDigestAlg);
			parameters.put(AttributeValue.GENERIC_ECERTIFICATES, aCertificate);
			parameters.put(AttributeValue.GENERIC_DIGEST_ALG, aDigestAlg);
			return parameters;
		}

		/// <summary>
		/// Fills this signer's SignerInfo over aContent: identifier, algorithms, the mandatory and the
		/// optional attributes, the signature value; then the unsigned attributes of the level.
		/// </summary>
		protected internal virtual void _sign(ISignable aContent, ECertificate aCertificate, BaseSigner aSigner, java.util.List aOptionalAttributes, java.util.Map aParameters, bool aIsCounter)
		{
			SignatureAlg signatureAlg = SignatureAlg.fromName(aSigner.getSignatureAlgorithmStr());
			if (signatureAlg == null || signatureAlg.getDigestAlg() == null)
			{
				throw new CMSSignatureException(CMSSignatureI18n.getMsg(E_KEYS.SIGNING_FAILED, new string[] { aSigner.getSignatureAlgorithmStr() }));
			}
			DigestAlg digestAlg = signatureAlg.getDigestAlg();
			java.util.Map parameters = attributeParameters(aParameters, aContent, aCertificate, digestAlg);

			ESignerIdentifier sid = new ESignerIdentifier(new tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerIdentifier());
			sid.setIssuerAndSerialNumber(new EIssuerAndSerialNumber(aCertificate));
			mSignerInfo.setVersion(1);
			mSignerInfo.setSignerIdentifier(sid);
			mSignerInfo.setDigestAlgorithm(new EAlgorithmIdentifier(digestAlg.getOID(), null));
			// RSA signature algorithms carry NULL parameters; DSA and ECDSA carry none.
			mSignerInfo.setSignatureAlgorithm(new EAlgorithmIdentifier(signatureAlg.getOID(), signatureAlg.getAsymmetricAlg() == AsymmetricAlg.RSA ? new byte[] { 5, 0 } : null));

			java.util.ArrayList attributes = new java.util.ArrayList(_getMandatorySignedAttributes(aIsCounter, digestAlg));
			if (aOptionalAttributes != null)
			{
				attributes.addAll(aOptionalAttributes);
			}
			java.util.Iterator it = attributes.iterator();
			while (it.hasNext())
			{
				IAttribute attribute = (IAttribute)it.next();
				((AttributeValue)attribute).setParameters(parameters);
				attribute.setValue();
				if (attribute.isSigned())
				{
					mSignerInfo.addSignedAttribute(attribute.getAttribute());
				}
				else
				{
					mSignerInfo.addUnsignedAttribute(attribute.getAttribute());
				}
			}
			try
			{
				mSignerInfo.setSignature(aSigner.sign(mSignerInfo.getSignedAttributesBytes()));
			}
			catch (System.Exception ex) when (!(ex is CMSSignatureException))
			{
				throw new CMSSignatureException(CMSSignatureI18n.getMsg(E_KEYS.SIGNING_FAILED, new string[0]), ex);
			}
			mSignedData.getSignedData().addDigestAlgorithm(new EAlgorithmIdentifier(digestAlg.getOID(), null));
			mSignedData.getSignedData().addCertificate(aCertificate);
			_addUnsignedAttributes(parameters);
		}

		/// <summary>
		/// Upgrades this signer to level aType; the signer object of the new level takes this one's
		/// place in the signed-data and is returned.
		/// </summary>
		public virtual Signer convert(ESignatureType aType, java.util.Map aParameters)
		{
			BaseSignature2 converted = (BaseSignature2)ESignatureType.createSigner(aType, mSignedData, mSignerInfo);
			converted.mParentSignerInfo = mParentSignerInfo;
			java.util.Map parameters = aParameters ?? new java.util.HashMap();
			ECertificate certificate = getSignerCertificate();
			if (certificate != null)
			{
				parameters.put(SignatureWithTimestamp.Texts[2], certificate);
			}
			parameters.put(SignatureWithTimestamp.Texts[6], mSignerInfo);
			DigestAlg digestAlg = DigestAlg.fromOID(mSignerInfo.getDigestAlgorithm().getAlgorithm().value);
			if (digestAlg != null && !parameters.containsKey(SignatureTimeStampAttr.Messages[0]))
			{
				parameters.put(SignatureTimeStampAttr.Messages[0], digestAlg);
			}
			converted._convert(mSignatureType, parameters);
			mSignedData._replaceSigner(this, converted);
			return converted;
		}

		/// <summary>Counter-signs this signer: a new SignerInfo over this one's signature value, added as its counterSignature attribute.</summary>
		public virtual Signer addCounterSigner(ESignatureType aType, ECertificate aCertificate, BaseSigner aSigner, java.util.List aOptionalAttributes, java.util.Map aParameters)
		{
			BaseSignature2 counter = (BaseSignature2)ESignatureType.createSigner(aType, mSignedData, null);
			counter.mParentSignerInfo = mSignerInfo;
			java.util.Map parameters = aParameters == null ? new java.util.HashMap() : new java.util.HashMap(aParameters);
			counter._sign(new SignableByteArray(mSignerInfo.getSignature()), aCertificate, aSigner, aOptionalAttributes, parameters, true);
			EAttribute attribute = new EAttribute(AttributeOIDs.npn);
			attribute.addValue(counter.getSignerInfo().getEncoded());
			mSignerInfo.addUnsignedAttribute(attribute);
			return counter;
		}

		public virtual ESignerInfo getSignerInfo()
		{
			return mSignerInfo;
		}

		public virtual ESignatureType getType()
		{
			return mSignatureType;
		}

		public virtual BaseSignedData getBaseSignedData()
		{
			return mSignedData;
		}

		/// <summary>The SignerInfo this signer counter-signs, or null.</summary>
		public virtual ESignerInfo getParentSignerInfo()
		{
			return mParentSignerInfo;
		}

		/// <summary>The certificate of the signed-data that the signer identifier names, or null.</summary>
		public virtual ECertificate getSignerCertificate()
		{
			ESignerIdentifier sid = mSignerInfo.getSignerIdentifier();
			java.util.Iterator it = mSignedData.getSignedData().getCertificates().iterator();
			while (it.hasNext())
			{
				ECertificate certificate = (ECertificate)it.next();
				if (sid.isEqual(certificate))
				{
					return certificate;
				}
			}
			return null;
		}

		public virtual java.util.List getSignedAttribute(Asn1ObjectIdentifier aOID)
		{
			return mSignerInfo.getSignedAttribute(aOID);
		}

		public virtual java.util.List getUnsignedAttribute(Asn1ObjectIdentifier aOID)
		{
			return mSignerInfo.getUnsignedAttribute(aOID);
		}

		/// <summary>The counter-signers (signer objects of their levels) of this signer.</summary>
		public virtual java.util.List getCounterSigners()
		{
			java.util.ArrayList result = new java.util.ArrayList();
			java.util.Iterator it = mSignerInfo.getUnsignedAttribute(AttributeOIDs.npn).iterator();
			while (it.hasNext())
			{
				EAttribute attribute = (EAttribute)it.next();
				for (int i = 0; i < attribute.getValueCount(); i++)
				{
					ESignerInfo signerInfo;
					try
					{
						signerInfo = new ESignerInfo(attribute.getValue(i));
					}
					catch (RALDEVIAException ex)
					{
						throw new CMSSignatureException(ex);
					}
					BaseSignature2 counter = (BaseSignature2)ESignatureType.createSigner(SignatureParser.parse(signerInfo, true), mSignedData, signerInfo);
					counter.mParentSignerInfo = mSignerInfo;
					result.add(counter);
				}
			}
			return result;
		}

		/// <summary>True when the signer's policy is one of the Turkish signature profiles.</summary>
		public virtual bool isTurkishprofile()
		{
			return mSignerInfo.getProfile() != null;
		}

		public virtual bool _checkIfSignerIsESAV2()
		{
			return !mSignerInfo.getUnsignedAttribute(AttributeOIDs.noz).isEmpty();
		}

		public virtual bool _checkIfSignerIsESAV3()
		{
			return !mSignerInfo.getUnsignedAttribute(AttributeOIDs.npa).isEmpty();
		}

		private static java.util.Calendar firstTime(java.util.List aAttributes)
		{
			return aAttributes.isEmpty() ? null : SignatureTimeStampAttr.toTime((EAttribute)aAttributes.get(0));
		}

		/// <summary>The time of the first archive timestamp v2, or null.</summary>
		public virtual java.util.Calendar getESAv2Time()
		{
			return firstTime(mSignerInfo.getUnsignedAttribute(AttributeOIDs.noz));
		}

		/// <summary>The time of the first archive timestamp v3, or null.</summary>
		public virtual java.util.Calendar getESAv3Time()
		{
			return firstTime(mSignerInfo.getUnsignedAttribute(AttributeOIDs.npa));
		}

		/// <summary>
		/// The time of the signature: the first signature timestamp's time, else the signingTime
		/// attribute, else null.
		/// </summary>
		public virtual java.util.Calendar getTime()
		{
			java.util.Calendar time = firstTime(mSignerInfo.getUnsignedAttribute(AttributeOIDs.nov));
			return time ?? mSignerInfo.getSigningTime();
		}

		/// <summary>
		/// Validates aCertificate at aTime with the validation parameters; a certificate that is not
		/// valid stops the conversion.
		/// </summary>
		protected internal virtual tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo _validateCertificate(ECertificate aCertificate, java.util.Map aParameters, java.util.Calendar aTime, bool aIsSigning)
		{
			CertRevocationInfoFinder finder = new CertRevocationInfoFinder(aIsSigning);
			tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo info = finder.validateCertificate(aCertificate, aParameters, aTime);
			if (info == null || info.getCertificateStatus() != tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CertificateStatus.VALID)
			{
				throw new CMSSignatureException(CMSSignatureI18n.getMsg(E_KEYS.SIGNER_CERTIFICATE_NOT_VALID, new string[] { info == null ? "" : info.getDetailedMessage() }));
			}
			return info;
		}

		/// <summary>The certificates, CRLs and OCSP responses that validate the certificate of the timestamp in aAttribute (at the timestamp's time).</summary>
		public virtual java.util.List getTSData(EAttribute aAttribute, java.util.Map aParameters)
		{
			return _getTSCertRevocationList(aAttribute, aParameters);
		}

		/// <summary>The validation data of the timestamp token in aTimeStamp's signer certificate.</summary>
		protected internal virtual java.util.List _getTSCertRevocationList(EAttribute aTimeStamp, java.util.Map aParameters)
		{
			BaseSignedData token;
			try
			{
				token = new BaseSignedData(new EContentInfo(aTimeStamp.getValue(0)));
			}
			catch (RALDEVIAException ex)
			{
				throw new CMSSignatureException(ex);
			}
			Signer tsSigner = token.getSigner(0);
			ECertificate tsCertificate = tsSigner.getSignerCertificate();
			java.util.Calendar time = SignatureTimeStampAttr.toTime(aTimeStamp);
			CertRevocationInfoFinder finder = new CertRevocationInfoFinder(true);
			java.util.HashMap parameters = new java.util.HashMap(aParameters ?? new java.util.HashMap());
			parameters.remove(SignatureWithTimestamp.Texts[2]);
			tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo info = finder.validateCertificate(tsCertificate, parameters, time);
			return finder.getCertRevRefs(info);
		}

		/// <summary>Adds the certificates, CRLs and OCSP responses of a mixed list to the signed-data.</summary>
		protected internal virtual void _addCertRevocationValuesToSignedData(java.util.List aValues)
		{
			_addCertRevocationValuesToSignedData(AttributeUtil.getCertificates(aValues), AttributeUtil.getCRLs(aValues), AttributeUtil.getOCSPResponses(aValues));
		}

		/// <summary>Adds certificates, CRLs and OCSP responses to the signed-data (each once).</summary>
		protected internal virtual void _addCertRevocationValuesToSignedData(java.util.List aCerts, java.util.List aCRLs, java.util.List aOCSPs)
		{
			ESignedData signedData = mSignedData.getSignedData();
			java.util.Iterator it = aCerts.iterator();
			while (it.hasNext())
			{
				signedData.addCertificate((ECertificate)it.next());
			}
			it = aCRLs.iterator();
			while (it.hasNext())
			{
				signedData.addCRL((ECRL)it.next());
			}
			it = aOCSPs.iterator();
			while (it.hasNext())
			{
				signedData.addOCSPResponse((EOCSPResponse)it.next());
			}
		}

		/// <summary>
		/// Puts the validation data of a timestamp into the timestamp token itself (its signed-data's
		/// certificates and CRLs/OCSP responses), as archive timestamps v2 ask.
		/// </summary>
		protected internal virtual void _addTSCertRevocationValues(java.util.List aValues, EAttribute aTimeStamp)
		{
			try
			{
				BaseSignedData token = new BaseSignedData(new EContentInfo(aTimeStamp.getValue(0)));
				ESignedData signedData = token.getSignedData();
				java.util.Iterator it = AttributeUtil.getCertificates(aValues).iterator();
				while (it.hasNext())
				{
					signedData.addCertificate((ECertificate)it.next());
				}
				it = AttributeUtil.getCRLs(aValues).iterator();
				while (it.hasNext())
				{
					signedData.addCRL((ECRL)it.next());
				}
				it = AttributeUtil.getOCSPResponses(aValues).iterator();
				while (it.hasNext())
				{
					signedData.addOCSPResponse((EOCSPResponse)it.next());
				}
				aTimeStamp.setValue(0, token.getEncoded());
			}
			catch (RALDEVIAException ex)
			{
				throw new CMSSignatureException(ex);
			}
		}

		public override string toString()
		{
			return mSignatureType == null ? base.toString() : mSignatureType.name();
		}
	}
}
