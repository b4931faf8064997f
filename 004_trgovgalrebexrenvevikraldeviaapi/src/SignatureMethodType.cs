/*
 * Describes the signature algorithm of an XML signature: an algorithm URI attribute, an optional
 * HMAC output length element and mixed extra content.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SignatureMethodType
    {

        /// <summary>
        /// xsd:integer held as a string so no numeric range limits it; for example "160" is written
        /// as &lt;HMACOutputLength&gt;160&lt;/HMACOutputLength&gt;, and null omits the element.
        /// </summary>
        private string hMACOutputLengthField;

        /// <summary>
        /// Text and elements other than HMACOutputLength are collected here in document order; that
        /// element is matched by name first, so it does not end up in this array.
        /// </summary>
        private global::System.Xml.XmlNode[] anyField;

        private string algorithmField;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string HMACOutputLength
        {
            get
            {
                return this.hMACOutputLengthField;
            }
            set
            {
                this.hMACOutputLengthField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlTextAttribute()]
        [global::System.Xml.Serialization.XmlAnyElementAttribute()]
        public global::System.Xml.XmlNode[] Any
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

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string Algorithm
        {
            get
            {
                return this.algorithmField;
            }
            set
            {
                this.algorithmField = value;
            }
        }
    }
}
