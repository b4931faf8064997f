/*
 * Identifies a signing key by any mix of references: certificate URLs, issuer names, and hashes of
 * the user's or the CA's public key, with room for one extra element. Each array maps to repeated
 * sibling elements with no wrapper, and a null or empty array writes no element at all.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KeyReferenceType
    {

        /// <summary>
        /// For example two URLs produce two CertificateURL elements in a row, read back into a
        /// two-item array in the same order.
        /// </summary>
        private string[] certificateURLField;

        private string[] certificateIssuerDNField;

        /// <summary>
        /// Each entry carries its own digest method, so hashes made with different algorithms can
        /// sit side by side.
        /// </summary>
        private DigestAlgAndValueType[] hashOfUsersPublicKeyField;

        private DigestAlgAndValueType[] hashOfCAPublicKeyField;

        /// <summary>
        /// A single XmlElement, unlike the arrays in other types, so it holds at most one extra
        /// child element.
        /// </summary>
        private System.Xml.XmlElement anyField;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("CertificateURL", DataType="anyURI")]
        public string[] CertificateURL
        {
            get
            {
                return this.certificateURLField;
            }
            set
            {
                this.certificateURLField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("CertificateIssuerDN")]
        public string[] CertificateIssuerDN
        {
            get
            {
                return this.certificateIssuerDNField;
            }
            set
            {
                this.certificateIssuerDNField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("HashOfUsersPublicKey")]
        public DigestAlgAndValueType[] HashOfUsersPublicKey
        {
            get
            {
                return this.hashOfUsersPublicKeyField;
            }
            set
            {
                this.hashOfUsersPublicKeyField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("HashOfCAPublicKey")]
        public DigestAlgAndValueType[] HashOfCAPublicKey
        {
            get
            {
                return this.hashOfCAPublicKeyField;
            }
            set
            {
                this.hashOfCAPublicKeyField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }
    }
}
