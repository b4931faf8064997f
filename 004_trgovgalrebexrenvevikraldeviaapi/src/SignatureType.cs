/*
 * Holds a signature in one of several forms, chosen by the runtime type of a single item.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SignatureType
    {

        /// <summary>
        /// A byte[] is written as a base64 Base64Signature element, a SignatureType1 as an
        /// XMLSignature element, and an XmlElement as itself; reading picks the type the same way
        /// from the element name.
        /// </summary>
        private object itemField;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAnyElementAttribute()]
        [global::System.Xml.Serialization.XmlElementAttribute("Base64Signature", typeof(byte[]), DataType="base64Binary")]
        [global::System.Xml.Serialization.XmlElementAttribute("XMLSignature", typeof(SignatureType1))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }
}
