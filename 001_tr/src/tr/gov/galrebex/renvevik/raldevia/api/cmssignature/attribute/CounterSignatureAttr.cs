/*
 * Builds a CMS counter-signature attribute whose value is a SignerInfo. setValue reads a
 * certificate, a signer and content bytes from the inherited mAttParams map, checks and casts each
 * one, and passes them to CreateSignerInfo. That method fills in the version, the
 * issuer-and-serial identifier and the algorithms, and derives the message-digest and
 * signing-certificate attributes from one shared parameter map. It then signs the encoded signed
 * attributes and stores the signature. A second constructor instead wraps an existing SignerInfo,
 * and the static constructor fills the string table and sets the OID.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
    public class CounterSignatureAttr : AttributeValue
    {
        /// <summary>
        /// Assigned once in the static constructor; both OID and getAttributeOID return it.
        /// </summary>
        internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier CounterSignatureOid;
        public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID {get{return CounterSignatureOid;}}

        /// <summary>
        /// Fourteen entries filled by the static constructor; each index is used either as a
        /// parameter-map key or as an exception message.
        /// </summary>
        private static string[] Strings;

        /// <summary>
        /// The signer's algorithm name must resolve through SignatureAlg.fromName, because its
        /// digest algorithm sets the digest algorithm field and also decides which
        /// signing-certificate attribute is built below.
        /// </summary>
        private tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo CreateSignerInfo(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate certificate, tr.gov.galrebex.renvevik.raldevia.api.common.crypto.BaseSigner signer, byte[] content)
        {
            tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg signatureAlg =
                    tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg.fromName(signer.getSignatureAlgorithmStr());
            tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg digestAlg = signatureAlg.getDigestAlg();

            tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo signerInfo = new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo(new tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerInfo());
            // Version 1 goes with the issuer-and-serial-number signer identifier set below, as CMS
            // requires for that identifier form.
            signerInfo.setVersion(1);

            tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerIdentifier signerIdentifier = new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerIdentifier(new tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerIdentifier());
            signerIdentifier.setIssuerAndSerialNumber(new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EIssuerAndSerialNumber(certificate));
            signerInfo.setSignerIdentifier(signerIdentifier);
            signerInfo.setDigestAlgorithm(digestAlg.toAlgorithmIdentifier());

            java.security.spec.AlgorithmParameterSpec parameterSpec = signer.getAlgorithmParameterSpec();
            byte[] encodedParameters = null;
            // When the signer supplies parameters, the identifier is built from the OID plus
            // encoded parameters. Only a PSS spec is encoded, so any other spec leaves
            // encodedParameters null but still takes this branch rather than
            // toAlgorithmIdentifier.
            if(parameterSpec != null)
            {
                if(typeof(java.security.spec.PSSParameterSpec).IsInstanceOfType(parameterSpec))
                {
                    java.security.spec.PSSParameterSpec pssSpec = (java.security.spec.PSSParameterSpec) parameterSpec;

                    encodedParameters = new tr.gov.galrebex.renvevik.raldevia.api.asn.algorithms.ERSASSA_PSS_params(pssSpec).getEncoded();
                }
                signerInfo.setSignatureAlgorithm(new tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAlgorithmIdentifier(signatureAlg.getOID(), encodedParameters));
            }
            else
            {
                signerInfo.setSignatureAlgorithm(signatureAlg.toAlgorithmIdentifier(null));
            }
            // A single map feeds both attribute builders, so the message digest and the
            // signing-certificate attribute see the same content, digest algorithm and
            // certificate.
            java.util.HashMap parameters = new java.util.HashMap();
            parameters.put((object)Strings[3], (object)new SignableByteArray(content));
            parameters.put((object)Strings[1], (object) digestAlg);
            parameters.put((object)Strings[2], (object) certificate);

            MessageDigestAttr messageDigestAttr = new MessageDigestAttr();
            messageDigestAttr.setParameters(parameters);
            messageDigestAttr.setValue();

            IAttribute signingCertificateAttr;
            // DigestAlg.phu selects SigningCertificateAttr; every other digest algorithm selects
            // SigningCertificateV2Attr.
            if ((digestAlg.equals((object) tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.phu)))
            {
                signingCertificateAttr = new SigningCertificateAttr();
            }
            else
            {
                signingCertificateAttr = new SigningCertificateV2Attr();
            }

            signingCertificateAttr.setParameters(parameters);
            signingCertificateAttr.setValue();

            // Both attributes must be added before getSignedAttributesBytes is called, because the
            // signature is computed over those encoded bytes; any attribute added later would fall
            // outside the signature.
            signerInfo.addSignedAttribute(messageDigestAttr.getAttribute());
            signerInfo.addSignedAttribute(signingCertificateAttr.getAttribute());

            byte[] signature;
            try
            {
                signature = signer.sign(signerInfo.getSignedAttributesBytes());
            }
            catch (tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException ex)
            {
                // Only RALDEVIAException is wrapped here; any other exception propagates to
                // setValue, which wraps every exception from this method.
                throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(Strings[0], (Exception)ex);
            }
            signerInfo.setSignature(signature);

            return signerInfo;
        }

        public CounterSignatureAttr()
            : base()
        {
        }

        /// <summary>
        /// Uses an already-built SignerInfo as the value, so neither the parameter map nor any
        /// signing is involved.
        /// </summary>
        public CounterSignatureAttr(tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerInfo aCounter)
            : base()
        {
            _setValue((global::com.garlabex.asn1j.runtime.Asn1Type) aCounter);
        }

        /// <summary>
        /// Needs three map entries: a certificate, a signer and content. All null checks run before
        /// any cast, so a missing entry raises NullParameterException while a value of the wrong
        /// type raises CMSSignatureException.
        /// </summary>
        public override void setValue()
        {
            object certificateValue = mAttParams.get((object)Strings[11]);
            if(certificateValue == null)
            {
                throw new NullParameterException(Strings[4]);
            }
            object signerValue = mAttParams.get((object)Strings[13]);
            if(signerValue == null)
            {
                throw new NullParameterException(Strings[12]);
            }
            object contentValue = mAttParams.get((object)Strings[7]);
            if(contentValue == null)
            {
                throw new NullParameterException(Strings[6]);
            }

            tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate certificate;
            try
            {
                certificate = (tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate) certificateValue;
            }
            catch (InvalidCastException ex)
            {
                throw new CMSSignatureException(Strings[10], (Exception)ex);
            }

            tr.gov.galrebex.renvevik.raldevia.api.common.crypto.BaseSigner signer;
            try
            {
                signer = (tr.gov.galrebex.renvevik.raldevia.api.common.crypto.BaseSigner) signerValue;
            }
            catch (InvalidCastException ex)
            {
                throw new CMSSignatureException(Strings[9], (Exception)ex);
            }

            byte[] content;
            try
            {
                // A direct cast throws InvalidCastException for any value that is not a byte
                // array, and the handler below turns it into a CMSSignatureException.
                content = (byte[]) contentValue;
            }
            catch (InvalidCastException ex)
            {
                throw new CMSSignatureException(Strings[5], (Exception)ex);
            }

            tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo signerInfo;
            try
            {
                signerInfo = CreateSignerInfo(certificate, signer, content);
            }
            catch (Exception ex)
            {
                // Every failure from CreateSignerInfo, CryptoException included, reaches callers
                // as a single CMSSignatureException type.
                throw new CMSSignatureException(Strings[8], ex);
            }
            // Stores the underlying ASN.1 SignerInfo object rather than its wrapper.
            _setValue(signerInfo.getObject());
        }

        public override bool isSigned()
        {
            // Returns false for every instance, whatever its value.
            return false;
        }

        public override global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier getAttributeOID()
        {
            return CounterSignatureOid;
        }

        /// <summary>
        /// Each character is XORed with one of five keys chosen by its index modulo 5. For example,
        /// index 7 gives 7 % 5 = 2 and so key 124. The result is interned, so equal decoded strings
        /// share one instance.
        /// </summary>
        private static string Decode(string encoded)
        {
            char[] chars = encoded.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int key;
                switch (index % 5)
                {
                    case 0:
                        key = 106;
                        break;
                    case 1:
                        key = 100;
                        break;
                    case 2:
                        key = 124;
                        break;
                    case 3:
                        key = 75;
                        break;
                    default:
                        key = 70;
                        break;
                }
                chars[index] = (char) (chars[index] ^ key);
            }
            return string.Intern(new string(chars));
        }

        static CounterSignatureAttr()
        {
            // Runs once before the type is first used, so Strings and CounterSignatureOid are set
            // before any instance method or the OID property reads them.
            string[] strings = new string[14];
            strings[0] = Decode("");
            strings[1] = Decode("");
            strings[2] = Decode("");
            strings[3] = Decode("");
            strings[4] = Decode("");
            strings[5] = Decode("");
            strings[6] = Decode("");
            strings[7] = Decode("");
            strings[8] = Decode("");
            strings[9] = Decode("");
            strings[10] = Decode("");
            strings[11] = Decode("");
            strings[12] = Decode("");
            strings[13] = Decode("");
            Strings = strings;
            CounterSignatureOid = AttributeOIDs.npn;
        }
    }
}
