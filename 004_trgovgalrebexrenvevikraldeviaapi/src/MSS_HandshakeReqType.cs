/*
 * Models a handshake request: on top of the common header from MessageAbstractType it carries
 * flags for the secure methods, the sender's certificates, the root CA names and the signature
 * algorithms. The companion class holds the per-method flags as attributes of one nested element.
 * Everything is plain storage for XmlSerializer; nothing here chooses or checks the values.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MSS_HandshakeReqType : MessageAbstractType
    {

        /// <summary>
        /// Nested element with an anonymous schema type; null omits the element entirely, while a
        /// non-null instance always writes all six flags.
        /// </summary>
        private MSS_HandshakeReqTypeSecureMethods secureMethodsField;

        /// <summary>
        /// Each inner array is one certificate's bytes, written as a base64 Certificate item inside
        /// a Certificates wrapper, so three certificates give one wrapper with three children;
        /// IsNullable=false means no item is written as xsi:nil.
        /// </summary>
        private byte[][] certificatesField;

        /// <summary>
        /// Distinguished names as plain strings, one DN item each; no parsing or normalization is
        /// done, so names are kept exactly as set.
        /// </summary>
        private string[] rootCAsField;

        /// <summary>
        /// Each algorithm is an mssURIType, which can also carry a digest and extension elements,
        /// not just a URI string.
        /// </summary>
        private mssURIType[] signatureAlgListField;

        /// <remarks/>
        public MSS_HandshakeReqTypeSecureMethods SecureMethods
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
        public byte[][] Certificates
        {
            get
            {
                return this.certificatesField;
            }
            set
            {
                this.certificatesField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayItemAttribute("DN", IsNullable=false)]
        public string[] RootCAs
        {
            get
            {
                return this.rootCAsField;
            }
            set
            {
                this.rootCAsField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Algorithm", IsNullable=false)]
        public mssURIType[] SignatureAlgList
        {
            get
            {
                return this.signatureAlgListField;
            }
            set
            {
                this.signatureAlgListField = value;
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MSS_HandshakeReqTypeSecureMethods
    {

        /// <summary>
        /// bool has no Specified companion, so the serializer always writes this attribute and an
        /// unset flag goes out as false rather than being left out; the same holds for the five
        /// flags below.
        /// </summary>
        private bool mSS_SignatureField;

        private bool mSS_RegistrationField;

        private bool mSS_NotificationField;

        private bool mSS_ProfileQueryField;

        private bool mSS_ReceiptField;

        /// <summary>
        /// Independent flags: several may be true at once, and nothing ties them to the other
        /// fields of the request.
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
