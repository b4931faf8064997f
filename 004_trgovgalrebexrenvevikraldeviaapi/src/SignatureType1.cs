/*
 * Models a full XML signature: the signed info, the signature value, key information, optional
 * objects and an Id. The class name differs from the XML type name, which XmlType maps back to
 * SignatureType in the XML signature namespace, so it does not clash with the SignatureType that
 * can wrap it.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="SignatureType", Namespace="http://www.w3.org/2000/09/xmldsig#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SignatureType1
    {

        /// <summary>
        /// Holds the references and methods that the signature value covers; this class does no
        /// signing or verification itself.
        /// </summary>
        private SignedInfoType signedInfoField;

        private SignatureValueType signatureValueField;

        private KeyInfoType keyInfoField;

        /// <summary>
        /// Repeated Object elements with no wrapper, one per array entry; their Id values are what
        /// reference URIs like "#obj1" point at.
        /// </summary>
        private ObjectType[] objectField;

        /// <summary>
        /// ID data type, so it must be unique in the document; null omits it.
        /// </summary>
        private string idField;

        /// <remarks/>
        public SignedInfoType SignedInfo
        {
            get
            {
                return this.signedInfoField;
            }
            set
            {
                this.signedInfoField = value;
            }
        }

        /// <remarks/>
        public SignatureValueType SignatureValue
        {
            get
            {
                return this.signatureValueField;
            }
            set
            {
                this.signatureValueField = value;
            }
        }

        /// <remarks/>
        public KeyInfoType KeyInfo
        {
            get
            {
                return this.keyInfoField;
            }
            set
            {
                this.keyInfoField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("Object")]
        public ObjectType[] Object
        {
            get
            {
                return this.objectField;
            }
            set
            {
                this.objectField = value;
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
    }
}
