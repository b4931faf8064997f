/*
 * Turns a certificate validation result into XAdES certificate and revocation reference
 * properties, and decides when validation data may be added. addReferences traces the status info
 * into unique certificates, CRLs and OCSP responses, and wraps each one as a reference carrying a
 * digest. When the configuration flag is set, it first writes each CRL or OCSP encoding to a file.
 * It then stores both reference lists on the signature's unsigned signature properties.
 * addValidationData reuses the validation result cached in the context, or validates and caches
 * one, and only a VALID status lets it proceed.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;

using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{
	public partial class BasicSignatureFormat : XMLDSig, SignatureFormat
	{
		/* @param csi
		* @throws XMLSignatureException
		*/
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		protected internal virtual void addReferences(CertificateStatusInfo csi)
		{
			// Both containers are filled completely before they are attached at the end, so an
			// exception in the loops, such as a failed file write, leaves the signature's
			// properties unchanged.
			CompleteCertificateRefs completeCertificateRefs = new CompleteCertificateRefs(this.mContext);
			CompleteRevocationRefs completeRevocationRefs = new CompleteRevocationRefs(this.mContext);
			// This one configured digest method is used for every certificate, CRL and OCSP
			// reference built below.
			DigestMethod digestMethod = this.mContext.getConfig().getAlgorithmsConfig().getDigestMethod();
			bool flag = this.mContext.getConfig().getParameters().isWriteReferencedValidationDataToFileOnUpgrade();
			log.info(new StringBuilder().append(messages[15]).append(flag).toString());
			UniqueCertRevInfo uniqueCertRevInfo = this.revInfoExtractor.trace(csi);
			int certIndex = 0;
			Iterator iterator = uniqueCertRevInfo.getCertificates().iterator();
			while (iterator.hasNext())
			{
				ECertificate eCertificate = (ECertificate)iterator.next();
				// The first traced certificate gets no reference: with three traced certificates,
				// only the second and third are added.
				if (certIndex != 0)
				{
					completeCertificateRefs.addCertificateReference(new CertID(this.mContext, eCertificate, digestMethod));
				}
				certIndex++;
			}

			iterator = uniqueCertRevInfo.getCrls().iterator();
			while (iterator.hasNext())
			{
				ECRL eCRL = (ECRL)iterator.next();
				string fileName = null;
				if (flag)
				{
					// The file name joins the CRL issuer, an underscore and the thisUpdate time.
					fileName = new StringBuilder().append(eCRL.getIssuer().stringValue()).append("_").append((object)eCRL.getThisUpdate()
						.getTime()).append(messages[17])
						.toString();
					// The name returned by WriteSignatureFile replaces the built one and is stored
					// in the reference; with the flag off, the reference gets a null file name.
					fileName = WriteSignatureFile(eCRL.getEncoded(), fileName);
				}
				completeRevocationRefs.addCRLReference(new CRLReference(this.mContext, eCRL, digestMethod, fileName));
			}

			iterator = uniqueCertRevInfo.getOcspResponses().iterator();
			while (iterator.hasNext())
			{
				EOCSPResponse eOCSPResponse = (EOCSPResponse)iterator.next();
				string fileName = null;
				if (flag)
				{
					// The name is built from the responder ID by name and producedAt; when the
					// responder is identified by key hash, the name part is left empty.
					fileName = new StringBuilder().append(eOCSPResponse.getBasicOCSPResponse().getTbsResponseData().getResponderIdByName() == null ? ""
						: eOCSPResponse.getBasicOCSPResponse().getTbsResponseData().getResponderIdByName().stringValue())
						.append("_")
						.append((object)eOCSPResponse.getBasicOCSPResponse().getProducedAt()
							.getTime())
						.append(messages[16])
						.toString();
					fileName = WriteSignatureFile(eOCSPResponse.getEncoded(), fileName);
				}
				completeRevocationRefs.addOCSPReference(new OCSPReference(this.mContext, eOCSPResponse, digestMethod, fileName));
			}

			// Qualifying and unsigned property containers are created if absent, so the two
			// setters below have a target.
			QualifyingProperties qualifyingProperties = this.mSignature.createOrGetQualifyingProperties();
			UnsignedProperties unsignedProperties = qualifyingProperties.createOrGetUnsignedProperties();
			UnsignedSignatureProperties unsignedSignatureProperties = unsignedProperties.getUnsignedSignatureProperties();
			unsignedSignatureProperties.setCompleteCertificateRefs(completeCertificateRefs);
			unsignedSignatureProperties.setCompleteRevocationRefs(completeRevocationRefs);
		}

		/// <summary>
		/// Adds validation data to xml signature
		/// </summary>
		// @throws XMLSignatureException
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		protected internal virtual void addValidationData()
		{
			// A result already in the context skips certificate extraction and validation
			// entirely.
			CertificateStatusInfo certificateStatusInfo = this.mContext.getValidationResult();
			if (certificateStatusInfo == null)
			{
				ECertificate eCertificate = this.extractCertificate();
				// With no certificate to validate, the method throws before any collecting or
				// validation happens.
				if (eCertificate == null)
				{
					throw new XMLSignatureException(messages[33]);
				}
				new ValidationDataCollector().collect(this.mSignature, true);
				certificateStatusInfo = this._validateCertificate(eCertificate, this.mContext.getValidationTime(), true);
				// Caching the result means later calls reuse it instead of validating again.
				this.mContext.setValidationResult(certificateStatusInfo);
			}
			// Any status other than VALID is logged and turned into an exception, so no validation
			// data is added.
			if (certificateStatusInfo.getCertificateStatus() == CertificateStatus.VALID)
			{
				addValidationData(certificateStatusInfo);
				return;
			}
			log.warn(XmlSignUtil.verificationInfo(certificateStatusInfo));
			throw new XMLSignatureException(messages[7]);
		}
	}
}
