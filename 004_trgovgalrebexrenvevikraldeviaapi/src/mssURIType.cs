/*
 * Represents a URI-identified item, as used for signature profiles and algorithms, with an
 * optional digest algorithm and value and room for extension elements.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class mssURIType
    {

        /// <summary>
        /// The property named mssURI writes a child element of that name with the anyURI data type;
        /// it is an element, not an attribute.
        /// </summary>
        private string mssURIField;

        /// <summary>
        /// Optional; null omits the DigestAlgAndValue element.
        /// </summary>
        private DigestAlgAndValueType digestAlgAndValueField;

        /// <summary>
        /// Collects every child element other than mssURI and DigestAlgAndValue, so extensions
        /// round-trip unchanged.
        /// </summary>
        private System.Xml.XmlElement[] anyField;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string mssURI
        {
            get
            {
                return this.mssURIField;
            }
            set
            {
                this.mssURIField = value;
            }
        }

        /// <remarks/>
        public DigestAlgAndValueType DigestAlgAndValue
        {
            get
            {
                return this.digestAlgAndValueField;
            }
            set
            {
                this.digestAlgAndValueField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any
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
