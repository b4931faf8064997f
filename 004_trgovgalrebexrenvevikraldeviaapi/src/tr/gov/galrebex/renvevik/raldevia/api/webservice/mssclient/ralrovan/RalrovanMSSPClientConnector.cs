using System;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.infra.mobile;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.profile;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.signature;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.status;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.profile;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.signature;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.status;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.signer;

namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan
{
    /// <summary>
    /// The operator's MSSP client (ETSI TS 102 204 over SOAP) as an MSSPClientConnector for
    /// MobileSigner. sign() hashes the data with the digest of the signing algorithm and asks the
    /// user to sign the hash (SIGNHASH); in the asynchronous client-server mode the first answer
    /// only carries the MSSP transaction id, and the status is queried until the signature is
    /// there. Addresses, credentials and timeouts come from MSSParams.
    /// </summary>
    public class RalrovanMSSPClientConnector : java.lang.Object, MSSPClientConnector
    {
        /// <summary>ETSI TS 102 204 status codes the client acts on.</summary>
        public const string REQUEST_OK = "100";
        public const string SIGNATURE = "500";
        public const string VALID_SIGNATURE = "502";
        public const string OUTSTANDING_TRANSACTION = "504";

        private readonly MSSParams mssParams;
        private MessagingModeType messagingMode = MessagingModeType.synch;
        private int pollIntervalMs = 1000;
        private ECertificate signingCert;
        private DigestAlg digestAlg;

        public RalrovanMSSPClientConnector(MSSParams aParams)
        {
            mssParams = aParams;
        }

        public virtual void setMessagingMode(MessagingModeType aMode)
        {
            messagingMode = aMode;
        }

        public virtual void setPollIntervalMs(int aPollIntervalMs)
        {
            pollIntervalMs = aPollIntervalMs;
        }

        private MSSPService createService(string url)
        {
            MSSPService service = new MSSPService();
            service.Url = url;
            int connectionTimeout = mssParams.getConnectionTimeoutMs() == null ? -1 : mssParams.getConnectionTimeoutMs().intValue();
            // The request timeout is in seconds; a set connection timeout (ms) takes its place.
            service.Timeout = connectionTimeout > 0 ? connectionTimeout : mssParams.getMsspRequestTimeout() * 1000;
            return service;
        }

        private void fillHeader(MessageAbstractType aMessage)
        {
            aMessage.MajorVersion = mssParams.get_majorVersion();
            aMessage.MinorVersion = mssParams.get_minorVersion();
            MessageAbstractTypeAP_Info apInfo = new MessageAbstractTypeAP_Info();
            apInfo.AP_ID = mssParams.get_apId();
            apInfo.AP_PWD = mssParams.get_pwd();
            apInfo.AP_TransID = ETransIdManager.getNewTransId();
            apInfo.Instant = DateTime.Now;
            aMessage.AP_Info = apInfo;
            MessageAbstractTypeMSSP_Info msspInfo = new MessageAbstractTypeMSSP_Info();
            MeshMemberType msspId = new MeshMemberType();
            msspId.DNSName = mssParams.get_dnsName();
            msspInfo.MSSP_ID = msspId;
            aMessage.MSSP_Info = msspInfo;
        }

        private static MobileUserType mobileUser(UserIdentifier aUserID)
        {
            PhoneNumberAndOperator phone = aUserID as PhoneNumberAndOperator;
            if (phone == null)
                throw new RALDEVIAException("Unsupported user identifier: " + aUserID);
            MobileUserType user = new MobileUserType();
            user.MobileUserID = phone.getPhoneNumber();
            return user;
        }

        /// <summary>
        /// Sends an MSS_Signature request for the signable to the user.
        /// </summary>
        public virtual ISignatureResponse signatureRequest(ISignable aSignable, UserIdentifier aUserID)
        {
            MSS_SignatureReqType request = new MSS_SignatureReqType();
            fillHeader(request);
            request.MobileUser = mobileUser(aUserID);
            DataType toBeSigned = new DataType();
            toBeSigned.Value = aSignable.getValueToBeSigned();
            toBeSigned.MimeType = aSignable.getMimeType();
            toBeSigned.Encoding = aSignable.getEncoding();
            request.DataToBeSigned = toBeSigned;
            if (aSignable.getValueToBeDisplayed() != null)
            {
                DataType toBeDisplayed = new DataType();
                toBeDisplayed.Value = aSignable.getValueToBeDisplayed();
                toBeDisplayed.MimeType = "text/plain";
                toBeDisplayed.Encoding = "UTF-8";
                request.DataToBeDisplayed = toBeDisplayed;
            }
            if (aSignable.getHashURI() != null)
            {
                mssURIType format = new mssURIType();
                format.mssURI = aSignable.getHashURI();
                request.MSS_Format = format;
            }
            request.TimeOut = mssParams.getMsspRequestTimeout().ToString();
            request.MessagingMode = messagingMode;
            MSSPService service = createService(mssParams.getMsspSignatureQueryUrl());
            return new RalrovanSignatureResponse(service.MSS_Signature(request));
        }

        /// <summary>
        /// Sends an MSS_StatusQuery for an MSSP transaction.
        /// </summary>
        public virtual IStatusResponse statusQuery(string aMsspTransId)
        {
            MSS_StatusReqType request = new MSS_StatusReqType();
            fillHeader(request);
            request.MSSP_TransID = aMsspTransId;
            MSSPService service = createService(mssParams.getMsspStatusQueryUrl());
            return new RalrovanStatusResponse(service.MSS_StatusQuery(request));
        }

        /// <summary>
        /// Sends an MSS_ProfileQuery for the user.
        /// </summary>
        public virtual IProfileResponse profileQuery(UserIdentifier aUserID)
        {
            MSS_ProfileReqType request = new MSS_ProfileReqType();
            fillHeader(request);
            request.MobileUser = mobileUser(aUserID);
            MSSPService service = createService(mssParams.getMsspProfileQueryUrl());
            return new RalrovanProfileResponse(service.MSS_ProfileQuery(request));
        }

        private static bool isSigned(string aCode)
        {
            return SIGNATURE.Equals(aCode) || VALID_SIGNATURE.Equals(aCode);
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
                ISignatureResponse response = signatureRequest(signable, aUserID);
                string code = response.getStatus().getStatusCode();
                byte[] signature = null;
                if (isSigned(code))
                {
                    signature = response.getSignature();
                }
                else if (REQUEST_OK.Equals(code) && messagingMode != MessagingModeType.synch)
                {
                    signature = waitForSignature(response.getMSSPTransID());
                }
                else
                {
                    throw new RALDEVIAException("MSSP refused the signature request: " + response.getStatus().toString());
                }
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

        /// <summary>
        /// Queries the status every poll interval until the transaction is signed, refused, or
        /// the request timeout has passed.
        /// </summary>
        private byte[] waitForSignature(string aMsspTransId)
        {
            DateTime deadline = DateTime.Now.AddSeconds(mssParams.getMsspRequestTimeout());
            while (true)
            {
                IStatusResponse status = statusQuery(aMsspTransId);
                string code = status.getStatus().getStatusCode();
                if (isSigned(code))
                    return status.getSignature();
                if (!OUTSTANDING_TRANSACTION.Equals(code) && !REQUEST_OK.Equals(code))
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
