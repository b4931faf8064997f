/*
 * Defines the header every message shares: AP information, MSSP information and version numbers,
 * with two companion classes holding the nested AP and MSSP details. The base class is abstract
 * and lists each concrete message type in XmlInclude attributes, so XmlSerializer can write and
 * read them through a base-typed reference using xsi:type. A new message subclass must be added to
 * that list, or serializing it through the base type fails. The members are plain storage with no
 * explicit defaults.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(MSS_HandshakeRespType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(MSS_HandshakeReqType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(MSS_ReceiptRespType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(MSS_ReceiptReqType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(MSS_ProfileRespType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(MSS_ProfileReqType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(MSS_RegistrationRespType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(MSS_RegistrationReqType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(MSS_StatusRespType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(MSS_StatusReqType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(MSS_SignatureRespType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(MSS_SignatureReqType))]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract class MessageAbstractType
    {

        /// <summary>
        /// Nested element holding the AP ID, transaction ID, password, timestamp and URL
        /// attributes; null leaves the whole element out.
        /// </summary>
        private MessageAbstractTypeAP_Info aP_InfoField;

        /// <summary>
        /// MSSP details; their timestamp is written only when InstantSpecified is set.
        /// </summary>
        private MessageAbstractTypeMSSP_Info mSSP_InfoField;

        /// <summary>
        /// xsd:integer is held as a string so the number has no fixed range; for example
        /// MajorVersion "1" and MinorVersion "1" go out as MajorVersion="1" MinorVersion="1".
        /// </summary>
        private string majorVersionField;

        private string minorVersionField;

        /// <remarks/>
        public MessageAbstractTypeAP_Info AP_Info
        {
            get
            {
                return this.aP_InfoField;
            }
            set
            {
                this.aP_InfoField = value;
            }
        }

        /// <remarks/>
        public MessageAbstractTypeMSSP_Info MSSP_Info
        {
            get
            {
                return this.mSSP_InfoField;
            }
            set
            {
                this.mSSP_InfoField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string MajorVersion
        {
            get
            {
                return this.majorVersionField;
            }
            set
            {
                this.majorVersionField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string MinorVersion
        {
            get
            {
                return this.minorVersionField;
            }
            set
            {
                this.minorVersionField = value;
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MessageAbstractTypeAP_Info
    {

        /// <summary>
        /// Anonymous nested type for the AP block; every member is an attribute of that one
        /// element.
        /// </summary>
        private string aP_IDField;

        /// <summary>
        /// Marked NCName, so a value must start with a letter or underscore and contain no colon or
        /// spaces.
        /// </summary>
        private string aP_TransIDField;

        /// <summary>
        /// Held and written as plain attribute text, exactly as set.
        /// </summary>
        private string aP_PWDField;

        /// <summary>
        /// A DateTime with no Specified companion, so it is always written, and an unset value goes
        /// out as DateTime.MinValue; the Kind of the value decides whether an offset, a Z or
        /// nothing follows the time.
        /// </summary>
        private System.DateTime instantField;

        private string aP_URLField;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string AP_ID
        {
            get
            {
                return this.aP_IDField;
            }
            set
            {
                this.aP_IDField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="NCName")]
        public string AP_TransID
        {
            get
            {
                return this.aP_TransIDField;
            }
            set
            {
                this.aP_TransIDField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string AP_PWD
        {
            get
            {
                return this.aP_PWDField;
            }
            set
            {
                this.aP_PWDField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime Instant
        {
            get
            {
                return this.instantField;
            }
            set
            {
                this.instantField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string AP_URL
        {
            get
            {
                return this.aP_URLField;
            }
            set
            {
                this.aP_URLField = value;
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MessageAbstractTypeMSSP_Info
    {

        /// <summary>
        /// Nested element of MeshMemberType, the same type AdditionalServiceType uses for Entity.
        /// </summary>
        private MeshMemberType mSSP_IDField;

        private System.DateTime instantField;

        /// <summary>
        /// Serializer convention: when false, the Instant attribute is left out on writing, and on
        /// reading it becomes true only if the attribute was present. Setting Instant alone does
        /// not set this, so both must be set for the timestamp to appear.
        /// </summary>
        private bool instantFieldSpecified;

        /// <remarks/>
        public MeshMemberType MSSP_ID
        {
            get
            {
                return this.mSSP_IDField;
            }
            set
            {
                this.mSSP_IDField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime Instant
        {
            get
            {
                return this.instantField;
            }
            set
            {
                this.instantField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstantSpecified
        {
            get
            {
                return this.instantFieldSpecified;
            }
            set
            {
                this.instantFieldSpecified = value;
            }
        }
    }
}
