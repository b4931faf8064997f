namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MSS_SignatureReqType : MessageAbstractType
    {

        private MobileUserType mobileUserField;

        private DataType dataToBeSignedField;

        private DataType dataToBeDisplayedField;

        private mssURIType signatureProfileField;

        private AdditionalServiceType[] additionalServicesField;

        private mssURIType mSS_FormatField;

        private KeyReferenceType keyReferenceField;

        private SignatureProfileComparisonType signatureProfileComparisonField;

        private bool signatureProfileComparisonSpecifiedField;

        private System.DateTime validityDateField;

        private bool validityDateSpecifiedField;

        private string timeOutField;

        private MessagingModeType messagingModeField;

        /// <remarks/>
        public MobileUserType MobileUser
        {
            get
            {
                return this.mobileUserField;
            }
            set
            {
                this.mobileUserField = value;
            }
        }

        /// <remarks/>
        public DataType DataToBeSigned
        {
            get
            {
                return this.dataToBeSignedField;
            }
            set
            {
                this.dataToBeSignedField = value;
            }
        }

        /// <remarks/>
        public DataType DataToBeDisplayed
        {
            get
            {
                return this.dataToBeDisplayedField;
            }
            set
            {
                this.dataToBeDisplayedField = value;
            }
        }

        /// <remarks/>
        public mssURIType SignatureProfile
        {
            get
            {
                return this.signatureProfileField;
            }
            set
            {
                this.signatureProfileField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Service", IsNullable=false)]
        public AdditionalServiceType[] AdditionalServices
        {
            get
            {
                return this.additionalServicesField;
            }
            set
            {
                this.additionalServicesField = value;
            }
        }

        /// <remarks/>
        public mssURIType MSS_Format
        {
            get
            {
                return this.mSS_FormatField;
            }
            set
            {
                this.mSS_FormatField = value;
            }
        }

        /// <remarks/>
        public KeyReferenceType KeyReference
        {
            get
            {
                return this.keyReferenceField;
            }
            set
            {
                this.keyReferenceField = value;
            }
        }

        /// <remarks/>
        public SignatureProfileComparisonType SignatureProfileComparison
        {
            get
            {
                return this.signatureProfileComparisonField;
            }
            set
            {
                this.signatureProfileComparisonField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignatureProfileComparisonSpecified
        {
            get
            {
                return this.signatureProfileComparisonSpecifiedField;
            }
            set
            {
                this.signatureProfileComparisonSpecifiedField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ValidityDate
        {
            get
            {
                return this.validityDateField;
            }
            set
            {
                this.validityDateField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidityDateSpecified
        {
            get
            {
                return this.validityDateSpecifiedField;
            }
            set
            {
                this.validityDateSpecifiedField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string TimeOut
        {
            get
            {
                return this.timeOutField;
            }
            set
            {
                this.timeOutField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public MessagingModeType MessagingMode
        {
            get
            {
                return this.messagingModeField;
            }
            set
            {
                this.messagingModeField = value;
            }
        }
    }
}
