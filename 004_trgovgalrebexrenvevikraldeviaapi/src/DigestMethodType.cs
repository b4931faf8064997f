/*
 * Describes a digest algorithm: a URI attribute naming it and optional mixed content for
 * parameters, the same shape as the canonicalization and signature method types.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DigestMethodType
    {

        /// <summary>
        /// Mixed content: text and element children collected in document order.
        /// </summary>
        private global::System.Xml.XmlNode[] anyField;

        /// <summary>
        /// Nothing in this class interprets the URI, so an unrecognised algorithm is carried
        /// unchanged.
        /// </summary>
        private string algorithmField;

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
