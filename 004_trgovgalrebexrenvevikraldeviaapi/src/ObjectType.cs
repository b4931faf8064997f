/*
 * Models the object element of an XML signature, a container for arbitrary content: mixed text and
 * elements, plus optional Id, MIME type and encoding attributes.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ObjectType
    {

        /// <summary>
        /// Text and element children both land here in document order, so content like
        /// "a&lt;b/&gt;c" reads back as three nodes: text, element, text.
        /// </summary>
        private global::System.Xml.XmlNode[] anyField;

        /// <summary>
        /// ID data type: a value must be unique within the document and be a valid NCName; a
        /// reference URI such as "#obj1" points at the object whose Id is obj1.
        /// </summary>
        private string idField;

        private string mimeTypeField;

        /// <summary>
        /// Unlike DataType.Encoding, this one is marked anyURI.
        /// </summary>
        private string encodingField;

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
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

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
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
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
    }
}
