using System;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.infra.mobile;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.signature;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.status;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.signature;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.status;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.signer;

namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan
{
    /// <summary>
    /// The operator's MSSP requests (ETSI TS 102 204 over SOAP, through the generated
    /// MSSPService proxy): signature, status and profile. Addresses, credentials and timeouts
    /// come from MSSParams; every request carries a new AP transaction id.
    /// </summary>
    public class RalrovanMSSPClient : java.lang.Object
    {
        /// <summary>ETSI TS 102 204 status codes the client acts on.</summary>
        public const string REQUEST_OK = "100";
        public const string SIGNATURE = "500";
        public const string VALID_SIGNATURE = "502";
        public const string OUTSTANDING_TRANSACTION = "504";

        private readonly MSSParams mssParams;
        private MessagingModeType messagingMode = MessagingModeType.synch;

        public RalrovanMSSPClient(MSSParams aParams)
        {
            mssParams = aParams;
        }

        public virtual MSSParams getParams()
        {
            return mssParams;
        }

        public virtual MessagingModeType getMessagingMode()
        {
            return messagingMode;
        }

        public virtual void setMessagingMode(MessagingModeType aMode)
        {
            messagingMode = aMode;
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
        /// Sends an MSS_ProfileQuery for the user; RalrovanProfileResponse reads the reply.
        /// </summary>
        public virtual MSS_ProfileRespType profileRequest(UserIdentifier aUserID)
        {
            MSS_ProfileReqType request = new MSS_ProfileReqType();
            fillHeader(request);
            request.MobileUser = mobileUser(aUserID);
            MSSPService service = createService(mssParams.getMsspProfileQueryUrl());
            return service.MSS_ProfileQuery(request);
        }
    }
}
