namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MSS_StatusRespType : MessageAbstractType
    {

        private MobileUserType mobileUserField;

        private SignatureType mSS_SignatureField;

        private StatusType statusField;

        /// <remarks/>
        public MobileUserType MobileUser
        {
            get
            {
                return this.mobileUserField;
            }
            set
            {
                this.mobileUserField = value;
            }
        }

        /// <remarks/>
        public SignatureType MSS_Signature
        {
            get
            {
                return this.mSS_SignatureField;
            }
            set
            {
                this.mSS_SignatureField = value;
            }
        }

        /// <remarks/>
        public StatusType Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
    }
}
