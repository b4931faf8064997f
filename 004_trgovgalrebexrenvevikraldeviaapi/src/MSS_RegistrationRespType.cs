/*
 * Models a registration response: the common header, a status, and results in several forms,
 * namely encrypted data, a certificate URI, certificate bytes and public key bytes. All fields are
 * independent to the serializer, so it writes whichever are set, in declaration order.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MSS_RegistrationRespType : MessageAbstractType
    {

        private StatusType statusField;

        private EncryptedType encryptedDataField;

        /// <summary>
        /// Stored as a string with the anyURI data type; the referenced certificate is not fetched
        /// here.
        /// </summary>
        private string certificateURIField;

        /// <summary>
        /// Raw bytes written as base64 text; nothing parses them as a certificate here, so
        /// malformed bytes pass through.
        /// </summary>
        private byte[] x509CertificateField;

        /// <summary>
        /// Same base64 handling; an empty array gives an empty element, while null omits it.
        /// </summary>
        private byte[] publicKeyField;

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
        public EncryptedType EncryptedData
        {
            get
            {
                return this.encryptedDataField;
            }
            set
            {
                this.encryptedDataField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string CertificateURI
        {
            get
            {
                return this.certificateURIField;
            }
            set
            {
                this.certificateURIField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] X509Certificate
        {
            get
            {
                return this.x509CertificateField;
            }
            set
            {
                this.x509CertificateField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] PublicKey
        {
            get
            {
                return this.publicKeyField;
            }
            set
            {
                this.publicKeyField = value;
            }
        }
    }
}
