namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MobileUserType
    {

        private MeshMemberType identityIssuerField;

        private string userIdentifierField;

        private MeshMemberType homeMSSPField;

        private string mobileUserIDField;

        /// <remarks/>
        public MeshMemberType IdentityIssuer
        {
            get
            {
                return this.identityIssuerField;
            }
            set
            {
                this.identityIssuerField = value;
            }
        }

        /// <remarks/>
        public string UserIdentifier
        {
            get
            {
                return this.userIdentifierField;
            }
            set
            {
                this.userIdentifierField = value;
            }
        }

        /// <remarks/>
        public MeshMemberType HomeMSSP
        {
            get
            {
                return this.homeMSSPField;
            }
            set
            {
                this.homeMSSPField = value;
            }
        }

        /// <remarks/>
        public string MobileUserID
        {
            get
            {
                return this.mobileUserIDField;
            }
            set
            {
                this.mobileUserIDField = value;
            }
        }
    }
}
