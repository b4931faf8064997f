/*
 * Represents a status code as an integer attribute with an optional nested code of the same type,
 * forming a chain.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StatusCodeType
    {

        /// <summary>
        /// Recursive: each level may hold a more specific code, and a null StatusCode ends the
        /// chain; Value "100" with a nested Value "101" writes &lt;StatusCode
        /// Value="100"&gt;&lt;StatusCode Value="101"/&gt;&lt;/StatusCode&gt;.
        /// </summary>
        private StatusCodeType statusCodeField;

        /// <summary>
        /// xsd:integer held as a string, so the code has no fixed numeric range.
        /// </summary>
        private string valueField;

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
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
