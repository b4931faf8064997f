/*
 * Models one reference inside signed info: which data it points to, the transforms applied to that
 * data, and the digest method and value over the result. The class only holds these parts; nothing
 * here computes or checks the digest.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ReferenceType
    {

        /// <summary>
        /// Written as Transform items inside a Transforms wrapper, in array order, which is the
        /// order they are applied; null omits the wrapper.
        /// </summary>
        private TransformType[] transformsField;

        private DigestMethodType digestMethodField;

        /// <summary>
        /// Base64 text of the digest, so 20 bytes become 28 characters; the serializer does not
        /// compare it with DigestMethod.
        /// </summary>
        private byte[] digestValueField;

        private string idField;

        /// <summary>
        /// Marked anyURI; a fragment such as "#obj1" targets the element in the same document whose
        /// ID attribute is obj1.
        /// </summary>
        private string uriField;

        /// <summary>
        /// Optional type URI for the referenced data; null omits the attribute.
        /// </summary>
        private string typeField;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Transform", IsNullable=false)]
        public TransformType[] Transforms
        {
            get
            {
                return this.transformsField;
            }
            set
            {
                this.transformsField = value;
            }
        }

        /// <remarks/>
        public DigestMethodType DigestMethod
        {
            get
            {
                return this.digestMethodField;
            }
            set
            {
                this.digestMethodField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] DigestValue
        {
            get
            {
                return this.digestValueField;
            }
            set
            {
                this.digestValueField = value;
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
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string URI
        {
            get
            {
                return this.uriField;
            }
            set
            {
                this.uriField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
    }
}
