/*
 * Checks that the V2 signing-certificate signed attribute keyed by AttributeOIDs.npe matches the
 * signer's certificate; it is also reached from SigningCertificateAttrChecker when the npc
 * attribute is missing. It decodes the first value of the first attribute and wraps its first
 * ESSCertIDv2 in EESSCertIDv2. It then decides whether a missing issuerSerial is acceptable from
 * the encapsulated content type and the sid form, and compares issuer and serial when both are
 * present. Finally it compares the stored hash with a digest made using the algorithm named in the
 * ESSCertIDv2, returning false with a message on each failure and marking the result PASSED on
 * success.
 */
using System;
using System.Collections.Generic;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.asn.util;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
    public class SigningCertificateV2AttrChecker : BaseChecker
    {
        protected internal override bool _check(Signer aSigner, CheckerResult aCheckerResult)
        {
            aCheckerResult.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.nyz), (java.lang.Class)typeof(SigningCertificateV2AttrChecker));
            ECertificate certificate = aSigner.getSignerCertificate();
            java.util.List attrs = aSigner.getSignedAttribute(AttributeOIDs.npe);
            if (attrs.isEmpty())
            {
                // Unlike the other failures, this message is the OID string plus "_not_present"
                // rather than a localized E_KEYS text.
                aCheckerResult.addMessage(new ValidationMessage(AttributeOIDs.npe + "_not_present"));
                return false;
            }

            EAttribute attr = (EAttribute)attrs.get(0);
            SigningCertificateV2 signingCert;
            try
            {
                signingCert = new SigningCertificateV2();
                Asn1DerDecodeBuffer asn1Buf = new Asn1DerDecodeBuffer(attr.getValue(0));
                signingCert.decode(asn1Buf);
            }
            catch (Exception ex)
            {
                aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxo), ex));
                return false;
            }
            // Only the first ESSCertIDv2 in the sequence is used.
            EESSCertIDv2 essCert = new EESSCertIDv2(signingCert.certs.elements[0]);

            // checkIssuerSerial becomes 1 only when the encapsulated content type equals
            // AttributeOIDs.npy; it matters only when issuerSerial is absent.
            int checkIssuerSerial = 0;
            if (getSignedData().getEncapsulatedContentInfo().getContentType().equals(
                                AttributeOIDs.npy))
                checkIssuerSerial = 1;

            // resolve sid
            int sidIsIssuerAndSerial = ((tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerInfo)aSigner.getSignerInfo().getObject()).sid.getElement() is
                                             IssuerAndSerialNumber ? 1 : 0;
            int issuerSerialAbsent = 0;
            if (((ESSCertIDv2)essCert.getObject()).issuerSerial == null)
                issuerSerialAbsent = 1; //egersizin sertifikanizda issuer serial yoksa 1 olduruyorsunuz ve sid ikinci kontrol yapilmiyor
            // An absent issuerSerial gets past this point only when checkIssuerSerial is 1 and the
            // sid is IssuerAndSerialNumber. Example: absent=1, check=1, sid=0 gives 1 && (0 || 1),
            // so it fails with nxt. With all three at 1 it gives 1 && (0 || 0), so checking
            // continues and the hash alone decides.
            if (issuerSerialAbsent == 1 && (checkIssuerSerial == 0 || sidIsIssuerAndSerial == 0))
            {
                aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxt)));
                return false;
            }
            // Issuer and serial are compared only when the sid is IssuerAndSerialNumber and
            // issuerSerial is present; a present issuerSerial with any other sid form is not
            // compared.
            if (sidIsIssuerAndSerial == 1 && issuerSerialAbsent == 0)
            {
                IssuerAndSerialNumber issuerSerial = (IssuerAndSerialNumber)((tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerInfo)aSigner.getSignerInfo().getObject()).sid.getElement();
                if (!EqualIssuerSerialNumber(issuerSerial, ((ESSCertIDv2)essCert.getObject()).issuerSerial))
                {
                    aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxp)));
                    return false;
                }
            }

            try
            {
                // A hash mismatch reports E_KEYS.nxq, while an exception during hashing reports
                // E_KEYS.nxs.
                if (!EqualHashESS(certificate, essCert))
                {
                    aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxq)));
                    return false;
                }
            }
            catch (Exception ex)
            {
                aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxs), ex));
                return false;
            }


            aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxr)));
            aCheckerResult.setResultStatus(Types.CheckerResult_Status.PASSED);
            return true;
        }

        /// <summary>
        /// Same comparison as in SigningCertificateAttrChecker: the issuer comes from the first
        /// GeneralName cast to Name, and a null ESS serial counts as a mismatch.
        /// </summary>
        private bool EqualIssuerSerialNumber(IssuerAndSerialNumber asset, IssuerSerial asset2)
        {
            Name name = (Name)asset2.issuer.elements[0].getElement();
            Name name2 = asset.issuer;
            if (!UtilEsitlikler.esitMi(name, name2))
            {
                return false;
            }

            java.math.BigInteger serial1 = asset2.serialNumber.value;
            java.math.BigInteger serial2 = asset.serialNumber.value;
            if (serial1 == null || !serial1.equals(serial2))
                return false;

            return true;
        }

        /// <summary>
        /// The digest algorithm comes from the hash algorithm OID stored in the ESSCertIDv2 via
        /// DigestAlg.fromOID, not a fixed SHA1. Any exception thrown here is reported by the caller
        /// with E_KEYS.nxs.
        /// </summary>
        private bool EqualHashESS(ECertificate certificate, EESSCertIDv2 essCert)
        {
            byte[] essHash = ((ESSCertIDv2)essCert.getObject()).certHash.value;

            return _checkDigest(essHash,
                                 new java.io.ByteArrayInputStream(certificate.getEncoded()), DigestAlg.fromOID(essCert.getHashAlgorithm().getAlgorithm().value));

        }
    }//class
}//namespace
