namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="MSS_Binding", Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(MessageAbstractType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(EncryptedType))]
    public class MSSPService : global::System.Web.Services.Protocols.SoapHttpClientProtocol
    {

        private global::System.Threading.SendOrPostCallback MSS_SignatureOperationCompleted;

        private global::System.Threading.SendOrPostCallback MSS_StatusQueryOperationCompleted;

        private global::System.Threading.SendOrPostCallback MSS_ProfileQueryOperationCompleted;

        private global::System.Threading.SendOrPostCallback MSS_RegistrationOperationCompleted;

        /// <summary>
        /// No address is built in: the caller sets Url (and Timeout) before each call.
        /// </summary>
        public MSSPService()
        {
        }

        /// <remarks/>
        public event MSS_SignatureCompletedEventHandler MSS_SignatureCompleted;

        /// <remarks/>
        public event MSS_StatusQueryCompletedEventHandler MSS_StatusQueryCompleted;

        /// <remarks/>
        public event MSS_ProfileQueryCompletedEventHandler MSS_ProfileQueryCompleted;

        /// <remarks/>
        public event MSS_RegistrationCompletedEventHandler MSS_RegistrationCompleted;

        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("#MSS_Signature", RequestNamespace="http://uri.etsi.org/TS102204/v1.1.2#", ResponseNamespace="http://uri.etsi.org/TS102204/v1.1.2#", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute("MSS_SignatureResp")]
        public MSS_SignatureRespType MSS_Signature(MSS_SignatureReqType MSS_SignatureReq)
        {
            object[] results = this.Invoke("MSS_Signature", new object[] {
                        MSS_SignatureReq});
            return ((MSS_SignatureRespType)(results[0]));
        }

        /// <remarks/>
        public global::System.IAsyncResult BeginMSS_Signature(MSS_SignatureReqType MSS_SignatureReq, global::System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("MSS_Signature", new object[] {
                        MSS_SignatureReq}, callback, asyncState);
        }

        /// <remarks/>
        public MSS_SignatureRespType EndMSS_Signature(global::System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((MSS_SignatureRespType)(results[0]));
        }

        /// <remarks/>
        public void MSS_SignatureAsync(MSS_SignatureReqType MSS_SignatureReq)
        {
            this.MSS_SignatureAsync(MSS_SignatureReq, null);
        }

        /// <remarks/>
        public void MSS_SignatureAsync(MSS_SignatureReqType MSS_SignatureReq, object userState)
        {
            if ((this.MSS_SignatureOperationCompleted == null))
            {
                this.MSS_SignatureOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnMSS_SignatureOperationCompleted);
            }
            this.InvokeAsync("MSS_Signature", new object[] {
                        MSS_SignatureReq}, this.MSS_SignatureOperationCompleted, userState);
        }

        private void OnMSS_SignatureOperationCompleted(object arg)
        {
            if ((this.MSS_SignatureCompleted != null))
            {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MSS_SignatureCompleted(this, new MSS_SignatureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("#MSS_StatusQuery", RequestNamespace="http://uri.etsi.org/TS102204/v1.1.2#", ResponseNamespace="http://uri.etsi.org/TS102204/v1.1.2#", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute("MSS_StatusResp")]
        public MSS_StatusRespType MSS_StatusQuery(MSS_StatusReqType MSS_StatusReq)
        {
            object[] results = this.Invoke("MSS_StatusQuery", new object[] {
                        MSS_StatusReq});
            return ((MSS_StatusRespType)(results[0]));
        }

        /// <remarks/>
        public global::System.IAsyncResult BeginMSS_StatusQuery(MSS_StatusReqType MSS_StatusReq, global::System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("MSS_StatusQuery", new object[] {
                        MSS_StatusReq}, callback, asyncState);
        }

        /// <remarks/>
        public MSS_StatusRespType EndMSS_StatusQuery(global::System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((MSS_StatusRespType)(results[0]));
        }

        /// <remarks/>
        public void MSS_StatusQueryAsync(MSS_StatusReqType MSS_StatusReq)
        {
            this.MSS_StatusQueryAsync(MSS_StatusReq, null);
        }

        /// <remarks/>
        public void MSS_StatusQueryAsync(MSS_StatusReqType MSS_StatusReq, object userState)
        {
            if ((this.MSS_StatusQueryOperationCompleted == null))
            {
                this.MSS_StatusQueryOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnMSS_StatusQueryOperationCompleted);
            }
            this.InvokeAsync("MSS_StatusQuery", new object[] {
                        MSS_StatusReq}, this.MSS_StatusQueryOperationCompleted, userState);
        }

        private void OnMSS_StatusQueryOperationCompleted(object arg)
        {
            if ((this.MSS_StatusQueryCompleted != null))
            {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MSS_StatusQueryCompleted(this, new MSS_StatusQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("#MSS_ProfileQuery", RequestNamespace="http://uri.etsi.org/TS102204/v1.1.2#", ResponseNamespace="http://uri.etsi.org/TS102204/v1.1.2#", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute("MSS_ProfileResp")]
        public MSS_ProfileRespType MSS_ProfileQuery(MSS_ProfileReqType MSS_ProfileReq)
        {
            object[] results = this.Invoke("MSS_ProfileQuery", new object[] {
                        MSS_ProfileReq});
            return ((MSS_ProfileRespType)(results[0]));
        }

        /// <remarks/>
        public global::System.IAsyncResult BeginMSS_ProfileQuery(MSS_ProfileReqType MSS_ProfileReq, global::System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("MSS_ProfileQuery", new object[] {
                        MSS_ProfileReq}, callback, asyncState);
        }

        /// <remarks/>
        public MSS_ProfileRespType EndMSS_ProfileQuery(global::System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((MSS_ProfileRespType)(results[0]));
        }

        /// <remarks/>
        public void MSS_ProfileQueryAsync(MSS_ProfileReqType MSS_ProfileReq)
        {
            this.MSS_ProfileQueryAsync(MSS_ProfileReq, null);
        }

        /// <remarks/>
        public void MSS_ProfileQueryAsync(MSS_ProfileReqType MSS_ProfileReq, object userState)
        {
            if ((this.MSS_ProfileQueryOperationCompleted == null))
            {
                this.MSS_ProfileQueryOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnMSS_ProfileQueryOperationCompleted);
            }
            this.InvokeAsync("MSS_ProfileQuery", new object[] {
                        MSS_ProfileReq}, this.MSS_ProfileQueryOperationCompleted, userState);
        }

        private void OnMSS_ProfileQueryOperationCompleted(object arg)
        {
            if ((this.MSS_ProfileQueryCompleted != null))
            {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MSS_ProfileQueryCompleted(this, new MSS_ProfileQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("#MSS_Registration", RequestNamespace="http://uri.etsi.org/TS102204/v1.1.2#", ResponseNamespace="http://uri.etsi.org/TS102204/v1.1.2#", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute("MSS_RegistrationResp")]
        public MSS_RegistrationRespType MSS_Registration(MSS_RegistrationReqType MSS_RegistrationReq)
        {
            object[] results = this.Invoke("MSS_Registration", new object[] {
                        MSS_RegistrationReq});
            return ((MSS_RegistrationRespType)(results[0]));
        }

        /// <remarks/>
        public global::System.IAsyncResult BeginMSS_Registration(MSS_RegistrationReqType MSS_RegistrationReq, global::System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("MSS_Registration", new object[] {
                        MSS_RegistrationReq}, callback, asyncState);
        }

        /// <remarks/>
        public MSS_RegistrationRespType EndMSS_Registration(global::System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((MSS_RegistrationRespType)(results[0]));
        }

        /// <remarks/>
        public void MSS_RegistrationAsync(MSS_RegistrationReqType MSS_RegistrationReq)
        {
            this.MSS_RegistrationAsync(MSS_RegistrationReq, null);
        }

        /// <remarks/>
        public void MSS_RegistrationAsync(MSS_RegistrationReqType MSS_RegistrationReq, object userState)
        {
            if ((this.MSS_RegistrationOperationCompleted == null))
            {
                this.MSS_RegistrationOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnMSS_RegistrationOperationCompleted);
            }
            this.InvokeAsync("MSS_Registration", new object[] {
                        MSS_RegistrationReq}, this.MSS_RegistrationOperationCompleted, userState);
        }

        private void OnMSS_RegistrationOperationCompleted(object arg)
        {
            if ((this.MSS_RegistrationCompleted != null))
            {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MSS_RegistrationCompleted(this, new MSS_RegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }
}
