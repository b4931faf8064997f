/*
 * Groups a status: a code, a readable message and further detail, written as three optional child
 * elements in that order.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StatusType
    {

        /// <summary>
        /// Top of a StatusCodeType chain; read the Value here and walk nested StatusCode properties
        /// for more specific codes.
        /// </summary>
        private StatusCodeType statusCodeField;

        /// <summary>
        /// Free text, stored as given; null omits the element.
        /// </summary>
        private string statusMessageField;

        /// <summary>
        /// Null omits the StatusDetail element.
        /// </summary>
        private StatusDetailType statusDetailField;

        /// <remarks/>
        public StatusCodeType StatusCode
        {
            get
            {
                return this.statusCodeField;
            }
            set
            {
                this.statusCodeField = value;
            }
        }

        /// <remarks/>
        public string StatusMessage
        {
            get
            {
                return this.statusMessageField;
            }
            set
            {
                this.statusMessageField = value;
            }
        }

        /// <remarks/>
        public StatusDetailType StatusDetail
        {
            get
            {
                return this.statusDetailField;
            }
            set
            {
                this.statusDetailField = value;
            }
        }
    }
}
