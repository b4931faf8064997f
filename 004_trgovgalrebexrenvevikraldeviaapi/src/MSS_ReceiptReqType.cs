/*
 * Models a receipt request: the common header, the mobile user, a status, a message content block,
 * a signed receipt in XML signature form, and a transaction ID attribute. Each element member is
 * written only when non-null, in declaration order, with the ID as an attribute.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MSS_ReceiptReqType : MessageAbstractType
    {

        private MobileUserType mobileUserField;

        private StatusType statusField;

        /// <summary>
        /// A DataType, so its text goes out as element text with optional MimeType and Encoding
        /// attributes.
        /// </summary>
        private DataType messageField;

        /// <summary>
        /// Typed as the XML signature class, not the SignatureType choice, so only a full XML
        /// signature fits here, never a raw base64 signature.
        /// </summary>
        private SignatureType1 signedReceiptField;

        /// <summary>
        /// NCName attribute; null omits it.
        /// </summary>
        private string mSSP_TransIDField;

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

        /// <remarks/>
        public DataType Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        /// <remarks/>
        public SignatureType1 SignedReceipt
        {
            get
            {
                return this.signedReceiptField;
            }
            set
            {
                this.signedReceiptField = value;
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
}
