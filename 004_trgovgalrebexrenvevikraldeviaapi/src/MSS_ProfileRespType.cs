/*
 * Models the profile query response: the common header, the signature profiles listed for the
 * user, and a status.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MSS_ProfileRespType : MessageAbstractType
    {

        /// <summary>
        /// Repeated SignatureProfile elements with no wrapper; a null or empty array writes none,
        /// and reading back two elements gives a two-item array.
        /// </summary>
        private mssURIType[] signatureProfileField;

        /// <summary>
        /// Shares StatusType with the receipt and registration messages, so status codes are read
        /// the same way in each.
        /// </summary>
        private StatusType statusField;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("SignatureProfile")]
        public mssURIType[] SignatureProfile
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
        public StatusType Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
    }
}
