/*
 * Models a profile query request: the common message header plus the mobile user the query
 * concerns; a null MobileUser leaves the element out of the XML.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MSS_ProfileReqType : MessageAbstractType
    {

        /// <summary>
        /// The setter keeps the given reference, so later changes to that object show up here.
        /// </summary>
        private MobileUserType mobileUserField;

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
    }
}
