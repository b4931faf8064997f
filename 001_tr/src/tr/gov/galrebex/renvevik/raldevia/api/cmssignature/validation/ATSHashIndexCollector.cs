/*
 * Works out which certificates, CRLs and basic OCSP responses in a signer's SignedData are not
 * listed in an ATS hash index, and exposes them through three list fields. checkATSHashIndex pulls
 * the hash index out of the signer's unsigned attributes. Each Collect method then DER-encodes the
 * matching SignedData entries, digests them with the index's algorithm and keeps those whose
 * digest is absent from the index. If a Java exception occurs on that path, the stack trace is
 * printed and the fields are filled with every item from the SignedData, unfiltered. The fields
 * hold meaningful results only after checkATSHashIndex has run.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.asn.ocsp;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation
{
    public class ATSHashIndexCollector : java.lang.Object
    {
        /// <summary>
        /// Holds the result of the last checkATSHashIndex call: empty until it runs, then either
        /// the unmatched certificates or, after a failure, all certificates of the SignedData.
        /// </summary>
        [Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
        internal List Certificates;

        [Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECRL;>;")]
        internal List Crls;

        /// <summary>
        /// Basic OCSP responses, including those unwrapped from full OCSP responses.
        /// </summary>
        [Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/ocsp/EBasicOCSPResponse;>;")]
        internal List BasicOcspResponses;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ATSHashIndexCollector()
        {
            // The lists start empty so the fields are never null before checkATSHashIndex runs.
            Certificates = new ArrayList();
            Crls = new ArrayList();
            BasicOcspResponses = new ArrayList();
        }

        /// <summary>
        /// Returns the certificates whose DER digest is absent from the index's certificate hash
        /// list, in SignedData order, or an empty list when the SignedData has no certificate set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.lang.Exception" })]
        [Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/signature/Signer;Ltr/gov/galrebex/renvevik/raldevia/api/asn/cms/EATSHashIndex;)Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
        private List CollectCertificates(Signer signer, EATSHashIndex hashIndex)
        {
            ArrayList arrayList = new ArrayList();
            // contains on this list compares with equals, so each computed digest is wrapped in an
            // Asn1OctetString before the lookup.
            List list = Arrays.asList(hashIndex.getCertificatesHashIndex());
            DigestAlg digestAlg = DigestAlg.fromAlgorithmIdentifier(hashIndex.gethashIndAlgorithm());
            Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
            tr.gov.galrebex.renvevik.raldevia.asn.cms.SignedData signedData = (tr.gov.galrebex.renvevik.raldevia.asn.cms.SignedData)(object)signer.getBaseSignedData().getSignedData().getObject();
            if (signedData.certificates == null || signedData.certificates.elements == null)
            {
                return arrayList;
            }
            CertificateChoices[] array = signedData.certificates.elements;
            for (int num2 = 0; num2 < array.Length; num2++)
            {
                CertificateChoices certificateChoices = array[num2];
                if (certificateChoices == null)
                {
                    continue;
                }
                certificateChoices.encode(asn1DerEncodeBuffer);
                byte[] array2 = DigestUtil.digest(digestAlg, asn1DerEncodeBuffer.getMsgCopy());
                Asn1OctetString asn1OctetString = new Asn1OctetString(array2);
                // The buffer is reused for every element, so it is reset once the encoding has
                // been copied and each digest covers only one element.
                asn1DerEncodeBuffer.reset();
                // A match means the index already covers the item, so only unmatched certificates
                // are returned.
                if (!list.contains(asn1OctetString))
                {
                    arrayList.add(new ECertificate((tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate)certificateChoices.getElement()));
                }
            }
            return arrayList;
        }

        /// <summary>
        /// Uses the same scheme as CollectCertificates for the revocation set, but only entries
        /// with choice ID 1 are hashed and returned as ECRL; other choices are skipped without
        /// hashing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.lang.Exception" })]
        [Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/signature/Signer;Ltr/gov/galrebex/renvevik/raldevia/api/asn/cms/EATSHashIndex;)Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECRL;>;")]
        private List CollectCrls(Signer signer, EATSHashIndex hashIndex)
        {
            ArrayList arrayList = new ArrayList();
            List list = Arrays.asList(hashIndex.getCrlsHashIndex());
            DigestAlg digestAlg = DigestAlg.fromAlgorithmIdentifier(hashIndex.gethashIndAlgorithm());
            Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
            tr.gov.galrebex.renvevik.raldevia.asn.cms.SignedData signedData = (tr.gov.galrebex.renvevik.raldevia.asn.cms.SignedData)(object)signer.getBaseSignedData().getSignedData().getObject();
            if (signedData.crls == null || signedData.crls.elements == null)
            {
                return arrayList;
            }
            RevocationInfoChoice[] array = signedData.crls.elements;
            for (int num2 = 0; num2 < array.Length; num2++)
            {
                RevocationInfoChoice revocationInfoChoice = array[num2];
                if (revocationInfoChoice == null || revocationInfoChoice.getChoiceID() != 1)
                {
                    continue;
                }
                revocationInfoChoice.encode(asn1DerEncodeBuffer);
                byte[] array3 = DigestUtil.digest(digestAlg, asn1DerEncodeBuffer.getMsgCopy());
                Asn1OctetString asn1OctetString = new Asn1OctetString(array3);
                asn1DerEncodeBuffer.reset();
                if (!list.contains(asn1OctetString))
                {
                    arrayList.add(new ECRL((tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList)revocationInfoChoice.getElement()));
                }
            }
            return arrayList;
        }

        /// <summary>
        /// Hashes the choice ID 2 entries of the revocation set (other revocation info formats)
        /// against the index's CRL hash list and returns the unmatched ones as basic OCSP
        /// responses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.lang.Exception" })]
        [Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/signature/Signer;Ltr/gov/galrebex/renvevik/raldevia/api/asn/cms/EATSHashIndex;)Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/ocsp/EBasicOCSPResponse;>;")]
        private List CollectBasicOcspResponses(Signer signer, EATSHashIndex hashIndex)
        {
            ArrayList arrayList = new ArrayList();
            List list = Arrays.asList(hashIndex.getCrlsHashIndex());
            DigestAlg digestAlg = DigestAlg.fromAlgorithmIdentifier(hashIndex.gethashIndAlgorithm());
            Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
            tr.gov.galrebex.renvevik.raldevia.asn.cms.SignedData signedData = (tr.gov.galrebex.renvevik.raldevia.asn.cms.SignedData)(object)signer.getBaseSignedData().getSignedData().getObject();
            ArrayList arrayList2 = new ArrayList();
            if (signedData.crls != null && signedData.crls.elements != null)
            {
                RevocationInfoChoice[] array = signedData.crls.elements;
                for (int num2 = 0; num2 < array.Length; num2++)
                {
                    RevocationInfoChoice revocationInfoChoice = array[num2];
                    if (revocationInfoChoice == null || revocationInfoChoice.getChoiceID() != 2)
                    {
                        continue;
                    }
                    revocationInfoChoice.encode(asn1DerEncodeBuffer);
                    byte[] array2 = DigestUtil.digest(digestAlg, asn1DerEncodeBuffer.getMsgCopy());
                    Asn1OctetString asn1OctetString = new Asn1OctetString(array2);
                    asn1DerEncodeBuffer.reset();
                    if (list.contains(asn1OctetString))
                    {
                        continue;
                    }
                    OtherRevocationInfoFormat otherRevocationInfoFormat = (OtherRevocationInfoFormat)revocationInfoChoice.getElement();
                    // Full OCSP responses are held aside so their basic response can be extracted
                    // below; entries with any other format OID are dropped.
                    if (((Asn1Type)otherRevocationInfoFormat.otherRevInfoFormat).equals(new Asn1ObjectIdentifier(_cmsValues.RevocationInfoOcspResponseOid)))
                    {
                        arrayList.add(new EOCSPResponse(otherRevocationInfoFormat.otherRevInfo.value));
                    }
                    else if (((Asn1Type)otherRevocationInfoFormat.otherRevInfoFormat).equals(new Asn1ObjectIdentifier(_ocspValues.PkixOcspBasicOid)))
                    {
                        arrayList2.add(new EBasicOCSPResponse(otherRevocationInfoFormat.otherRevInfo.value));
                    }
                }
            }
            // Unwrapped basic responses are appended after those stored directly, so the output
            // order can differ from SignedData order.
            if (arrayList != null && arrayList.size() != 0)
            {
                Iterator enumerator = arrayList.iterator();
                while (enumerator.hasNext())
                {
                    EOCSPResponse eOCSPResponse = (EOCSPResponse)enumerator.next();
                    arrayList2.add(eOCSPResponse.getBasicOCSPResponse());
                }
            }
            return arrayList2;
        }

        /// <summary>
        /// Fallback that fills all three fields from the whole SignedData without consulting any
        /// hash index, reducing each OCSP response to its basic response.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadFromSignedData(Signer signer)
        {
            Certificates = signer.getBaseSignedData().getSignedData().getCertificates();
            Crls = signer.getBaseSignedData().getSignedData().getCRLs();
            ArrayList list4 = new ArrayList();
            Iterator enumerator = signer.getBaseSignedData().getSignedData().getOSCPResponses().iterator();
            while (enumerator.hasNext())
            {
                EOCSPResponse eOCSPResponse = (EOCSPResponse)enumerator.next();
                list4.add(eOCSPResponse.getBasicOCSPResponse());
            }
            BasicOcspResponses = list4;
        }

        /// <summary>
        /// Replaces all three fields, either with the unmatched items or, on failure, with the full
        /// sets from the signer's SignedData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void checkATSHashIndex(Signer aSigner)
        {
            try
            {
                // When several npa attributes are present, the last one is used; a null or empty
                // list throws here, which leads to the fallback.
                List list = aSigner.getSignerInfo().getUnsignedAttribute(AttributeOIDs.npa);
                // Its value is parsed as a ContentInfo holding SignedData, and the hash index is
                // the first value of the first npb attribute of that SignedData's first signer.
                EContentInfo eContentInfo = new EContentInfo(((EAttribute)list.get(list.size() - 1)).getValue(0));
                ESignedData eSignedData = new ESignedData(eContentInfo.getContent());
                EAttribute eAttribute = (EAttribute)eSignedData.getSignerInfo(0).getUnsignedAttribute(AttributeOIDs.npb).get(0);
                EATSHashIndex eATSHashIndex = new EATSHashIndex(eAttribute.getValue(0));
                // The fields are assigned one by one, so a failure in a later Collect call leaves
                // earlier fields updated until the fallback overwrites all three.
                Certificates = CollectCertificates(aSigner, eATSHashIndex);
                Crls = CollectCrls(aSigner, eATSHashIndex);
                BasicOcspResponses = CollectBasicOcspResponses(aSigner, eATSHashIndex);
            }
            catch (global::System.Exception ex)
            {
                // Only exceptions that map to java.lang.Exception trigger the fallback; anything
                // else is rethrown unchanged.
                java.lang.Exception exception = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (exception == null)
                {
                    throw;
                }
                exception.printStackTrace();
                LoadFromSignedData(aSigner);
            }
        }
    }
}
