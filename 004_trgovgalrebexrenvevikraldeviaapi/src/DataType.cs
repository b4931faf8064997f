/*
 * Represents a block of content: the content itself as element text, with optional MIME type and
 * encoding attributes describing it. Values are stored as given, and nothing checks that the text
 * matches the declared type or encoding.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DataType
    {

        private string mimeTypeField;

        private string encodingField;

        /// <summary>
        /// Written as the element's own text rather than a child element; for example, as the
        /// Message of a receipt request, Value "abc" with MimeType "text/plain" gives &lt;Message
        /// MimeType="text/plain"&gt;abc&lt;/Message&gt;.
        /// </summary>
        private string valueField;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string MimeType
        {
            get
            {
                return this.mimeTypeField;
            }
            set
            {
                this.mimeTypeField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Encoding
        {
            get
            {
                return this.encodingField;
            }
            set
            {
                this.encodingField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
