/*
 * Checks that the signing-certificate signed attribute keyed by AttributeOIDs.npc matches the
 * signer's certificate, and hands over to SigningCertificateV2AttrChecker when that attribute is
 * absent. It decodes the first value of the first such attribute and takes its first ESSCertID. It
 * compares that ESSCertID's issuer and serial with the SignerInfo sid when both exist, then
 * compares its hash with a SHA1 digest of the encoded certificate. Each failure adds a message and
 * returns false, while success adds the E_KEYS.nxr message and marks the result PASSED.
 */
using System;
using System.Collections.Generic;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.formats;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.asn;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.asn.util;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
    public class SigningCertificateAttrChecker : BaseChecker
    {
        protected internal override bool _check(Signer aSigner, CheckerResult aCheckerResult)
        {
            // The name is set before anything else, so it is recorded even on early failure; in
            // the fallback case the V2 checker calls setCheckerName again on the same result.
            aCheckerResult.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.nyy), (java.lang.Class)typeof(SigningCertificateAttrChecker));
            ECertificate certificate = aSigner.getSignerCertificate();
            java.util.List attrs = aSigner.getSignedAttribute(AttributeOIDs.npc);
            if (attrs.isEmpty()) //switch to v2 			
            {
                SigningCertificateV2AttrChecker checker = new SigningCertificateV2AttrChecker();
                // This checker's parameters are passed on, and the V2 checker writes into the same
                // aCheckerResult, so its messages, status and return value become this checker's
                // outcome.
                checker.setParameters(getParameters());
                return checker.check(aSigner, aCheckerResult);
            }
            else
            {

                // Only the first matching attribute and its first value are examined; any further
                // ones are not read here.
                EAttribute attr = (EAttribute)attrs.get(0);
                SigningCertificate signingCert;
                try
                {
                    signingCert = new SigningCertificate();
                    Asn1DerDecodeBuffer asn1Buf = new Asn1DerDecodeBuffer(attr.getValue(0));
                    signingCert.decode(asn1Buf);
                }
                catch (Exception ex)
                {
                    // A decoding failure such as malformed DER is reported with E_KEYS.nxo and
                    // ends the check before any comparison.
                    aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxo), ex));
                    return false;
                }
                // Only the first ESSCertID in the sequence is compared; later entries are not
                // used.
                ESSCertID essCert = signingCert.certs.elements[0];

                tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerInfo signerInfo = (tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerInfo)aSigner.getSignerInfo().getObject();
                // The issuer/serial comparison runs only when the sid is in IssuerAndSerialNumber
                // form and the ESSCertID carries an issuerSerial; otherwise the hash alone
                // decides.
                if (signerInfo.sid.getElement() is IssuerAndSerialNumber)
                { 
                    IssuerAndSerialNumber issuerSerial = (IssuerAndSerialNumber)signerInfo.sid.getElement();
                    IssuerSerial essIssuerSerial = essCert.issuerSerial;
                    if (issuerSerial != null && essIssuerSerial != null)
                    {
                        if (!EqualIssuerSerialNumber(issuerSerial, essIssuerSerial))
                        {
                            aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxp)));
                            return false;
                        }
                    }
                }

                // ESS (PAdES) icerisindeki Hash ile kontrol 

                try
                {
                    // An exception while hashing gives E_KEYS.nxs, which keeps "could not compute"
                    // apart from the mismatch message E_KEYS.nxq.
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
            }

            // Reached only after the hash matched and, where applicable, the issuer and serial
            // matched.
            aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxr)));
            aCheckerResult.setResultStatus(Types.CheckerResult_Status.PASSED);
            return true;
        }

        /// <summary>
        /// Takes the issuer from the first GeneralName of the ESS IssuerSerial, cast to Name, and
        /// compares it via UtilEsitlikler.esitMi. It then compares serial numbers with
        /// BigInteger.equals.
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

            // A null ESS serial counts as a mismatch, and because equals(null) is false, a null
            // sid serial also fails.
            if (serial1 == null || !serial1.equals(serial2))
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// ESSCertID carries no algorithm field, so the certificate's encoded bytes are always
        /// digested with SHA1 and handed to _checkDigest together with the stored hash.
        /// </summary>
        private bool EqualHashESS(ECertificate certificate, ESSCertID essCert)
        {
            byte[] essHash = essCert.certHash.value; // ESS dan gelen

            return _checkDigest(essHash,
                                 new java.io.ByteArrayInputStream(certificate.getEncoded()), DigestAlg.SHA1);

        }
    }//class
}//namespace
