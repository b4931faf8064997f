/*
 * Models the handshake response: besides the common header it holds the secure-method flags,
 * matched certificates for the MSSP and AP sides, matched signature algorithms and a transaction
 * ID. Its SecureMethods class has the same six flags as the request's but is a separate type, so a
 * request's flags must be copied one by one rather than assigned across. All members are plain
 * storage for XmlSerializer.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MSS_HandshakeRespType : MessageAbstractType
    {

        /// <summary>
        /// Null leaves the element out; any instance writes all six flags, unset ones as false.
        /// </summary>
        private MSS_HandshakeRespTypeSecureMethods secureMethodsField;

        /// <summary>
        /// Certificates for the MSSP side, each inner array one certificate, written as base64
        /// Certificate items under a MatchingMSSPCertificates wrapper.
        /// </summary>
        private byte[][] matchingMSSPCertificatesField;

        /// <summary>
        /// Same encoding as the field above for the AP side; both use the item name Certificate, so
        /// only the wrapper element tells the two lists apart.
        /// </summary>
        private byte[][] matchingAPCertificatesField;

        /// <summary>
        /// Written as Algorithm items under a MatchingSigAlgList wrapper, one per array entry, in
        /// array order.
        /// </summary>
        private mssURIType[] matchingSigAlgListField;

        /// <summary>
        /// Written as an attribute of the response element with the NCName data type, so a value
        /// must not contain a colon or start with a digit; null omits the attribute.
        /// </summary>
        private string mSSP_TransIDField;

        /// <remarks/>
        public MSS_HandshakeRespTypeSecureMethods SecureMethods
        {
            get
            {
                return this.secureMethodsField;
            }
            set
            {
                this.secureMethodsField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Certificate", DataType="base64Binary", IsNullable=false)]
        public byte[][] MatchingMSSPCertificates
        {
            get
            {
                return this.matchingMSSPCertificatesField;
            }
            set
            {
                this.matchingMSSPCertificatesField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Certificate", DataType="base64Binary", IsNullable=false)]
        public byte[][] MatchingAPCertificates
        {
            get
            {
                return this.matchingAPCertificatesField;
            }
            set
            {
                this.matchingAPCertificatesField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Algorithm", IsNullable=false)]
        public mssURIType[] MatchingSigAlgList
        {
            get
            {
                return this.matchingSigAlgListField;
            }
            set
            {
                this.matchingSigAlgListField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="NCName")]
        public string MSSP_TransID
        {
            get
            {
                return this.mSSP_TransIDField;
            }
            set
            {
                this.mSSP_TransIDField = value;
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MSS_HandshakeRespTypeSecureMethods
    {

        /// <summary>
        /// None of these flags has a Specified companion, so each is written on every
        /// serialization, even when left at false.
        /// </summary>
        private bool mSS_SignatureField;

        private bool mSS_RegistrationField;

        private bool mSS_NotificationField;

        private bool mSS_ProfileQueryField;

        private bool mSS_ReceiptField;

        /// <summary>
        /// Only storage: nothing compares these flags with the ones sent in the request.
        /// </summary>
        private bool mSS_StatusField;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MSS_Signature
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
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MSS_Registration
        {
            get
            {
                return this.mSS_RegistrationField;
            }
            set
            {
                this.mSS_RegistrationField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MSS_Notification
        {
            get
            {
                return this.mSS_NotificationField;
            }
            set
            {
                this.mSS_NotificationField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MSS_ProfileQuery
        {
            get
            {
                return this.mSS_ProfileQueryField;
            }
            set
            {
                this.mSS_ProfileQueryField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MSS_Receipt
        {
            get
            {
                return this.mSS_ReceiptField;
            }
            set
            {
                this.mSS_ReceiptField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MSS_Status
        {
            get
            {
                return this.mSS_StatusField;
            }
            set
            {
                this.mSS_StatusField = value;
            }
        }
    }
}
