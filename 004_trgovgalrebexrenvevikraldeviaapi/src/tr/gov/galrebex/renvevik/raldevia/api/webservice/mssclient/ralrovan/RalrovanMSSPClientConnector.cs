using System;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.infra.mobile;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.profile;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.profile;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.signature;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.status;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.signer;

namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan
{
    /// <summary>
    /// The operator's MSSP client as an MSSPClientConnector for MobileSigner. sign() hashes the
    /// data with the digest of the signing algorithm and asks the user to sign the hash
    /// (SIGNHASH); in the asynchronous client-server mode the first answer only carries the MSSP
    /// transaction id, and the status is queried every poll interval until the signature is
    /// there, the MSSP refuses, or the request timeout has passed.
    /// </summary>
    public class RalrovanMSSPClientConnector : java.lang.Object, MSSPClientConnector
    {
        private readonly RalrovanMSSPClient client;
        private int pollIntervalMs = 1000;
        private ECertificate signingCert;
        private DigestAlg digestAlg;

        public RalrovanMSSPClientConnector(MSSParams aParams)
        {
            client = new RalrovanMSSPClient(aParams);
        }

        public virtual RalrovanMSSPClient getClient()
        {
            return client;
        }

        public virtual void setMessagingMode(MessagingModeType aMode)
        {
            client.setMessagingMode(aMode);
        }

        public virtual void setPollIntervalMs(int aPollIntervalMs)
        {
            pollIntervalMs = aPollIntervalMs;
        }

        /// <summary>
        /// Sends an MSS_ProfileQuery for the user, read through RalrovanProfileResponse.
        /// </summary>
        public virtual IProfileResponse profileQuery(UserIdentifier aUserID)
        {
            return new RalrovanProfileResponse(client.profileRequest(aUserID));
        }

        private static bool isSigned(string aCode)
        {
            return RalrovanMSSPClient.SIGNATURE.Equals(aCode) || RalrovanMSSPClient.VALID_SIGNATURE.Equals(aCode);
        }

        [global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public virtual byte[] sign(byte[] dataToBeSigned, SigningMode aMode, UserIdentifier aUserID, ECertificate aSigningCert, string informativeText, string aSigningAlg, global::java.security.spec.AlgorithmParameterSpec aParams)
        {
            if ((object)aMode != SigningMode.SIGNHASH)
                throw new RALDEVIAException("Unsupported signing mode: " + aMode);
            DigestAlg alg = DigestAlg.fromName(tr.gov.galrebex.renvevik.raldevia.api.common.crypto.Algorithms.getDigestAlgOfSignatureAlg(aSigningAlg));
            byte[] hash = tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil.digest(alg, dataToBeSigned);
            BinarySignable signable = new BinarySignable(Convert.ToBase64String(hash), informativeText, null);
            try
            {
                ISignatureResponse response = client.signatureRequest(signable, aUserID);
                string code = response.getStatus().getStatusCode();
                byte[] signature;
                if (isSigned(code))
                    signature = response.getSignature();
                else if (RalrovanMSSPClient.REQUEST_OK.Equals(code) && client.getMessagingMode() != MessagingModeType.synch)
                    signature = waitForSignature(response.getMSSPTransID());
                else
                    throw new RALDEVIAException("MSSP refused the signature request: " + response.getStatus().toString());
                if (signature == null)
                    throw new RALDEVIAException("MSSP answer carries no signature");
                signingCert = aSigningCert;
                digestAlg = alg;
                return signature;
            }
            catch (RALDEVIAException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new RALDEVIAException("MSSP signature request failed: " + e.Message, e);
            }
        }

        private byte[] waitForSignature(string aMsspTransId)
        {
            DateTime deadline = DateTime.Now.AddSeconds(client.getParams().getMsspRequestTimeout());
            while (true)
            {
                IStatusResponse status = client.statusQuery(aMsspTransId);
                string code = status.getStatus().getStatusCode();
                if (isSigned(code))
                    return status.getSignature();
                if (!RalrovanMSSPClient.OUTSTANDING_TRANSACTION.Equals(code) && !RalrovanMSSPClient.REQUEST_OK.Equals(code))
                    throw new RALDEVIAException("MSSP refused the signature request: " + status.getStatus().toString());
                if (DateTime.Now > deadline)
                    throw new RALDEVIAException("MSSP transaction " + aMsspTransId + " not signed in time");
                System.Threading.Thread.Sleep(pollIntervalMs);
            }
        }

        /// <summary>The certificate of the last signature.</summary>
        public virtual ECertificate getSigningCert()
        {
            return signingCert;
        }

        /// <summary>The digest algorithm the last signature's hash was made with.</summary>
        public virtual DigestAlg getDigestAlg()
        {
            return digestAlg;
        }

        /// <summary>
        /// Issuer and serial number of the last signature's certificate (null before a signature).
        /// </summary>
        public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerIdentifier getSignerIdentifier()
        {
            if (signingCert == null)
                return null;
            tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerIdentifier identifier = new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerIdentifier(new tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerIdentifier());
            identifier.setIssuerAndSerialNumber(new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EIssuerAndSerialNumber(signingCert));
            return identifier;
        }

        /// <summary>
        /// ESS signing-certificate attribute value: the SHA-1 hash of the last signature's
        /// certificate (null before a signature).
        /// </summary>
        public virtual tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificate getSigningCertAttr()
        {
            if (signingCert == null)
                return null;
            byte[] hash = tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil.digest(DigestAlg.SHA1, signingCert.getEncoded());
            return new tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificate(new tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfESSCertID(new tr.gov.galrebex.renvevik.raldevia.asn.cms.ESSCertID[] { new tr.gov.galrebex.renvevik.raldevia.asn.cms.ESSCertID(hash) }));
        }

        /// <summary>
        /// ESS signing-certificate-v2 attribute value: the SHA-256 hash (the default algorithm,
        /// so none is named) of the last signature's certificate (null before a signature).
        /// </summary>
        public virtual tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificateV2 getSigningCertAttrv2()
        {
            if (signingCert == null)
                return null;
            byte[] hash = tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil.digest(DigestAlg.SHA256, signingCert.getEncoded());
            return new tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificateV2(new tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfESSCertIDv2(new tr.gov.galrebex.renvevik.raldevia.asn.cms.ESSCertIDv2[] { new tr.gov.galrebex.renvevik.raldevia.asn.cms.ESSCertIDv2(hash) }));
        }
    }
}
