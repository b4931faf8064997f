namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MSS_StatusReqType : MessageAbstractType
    {

        private string mSSP_TransIDField;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="NCName")]
        public string MSSP_TransID
        {
            get
            {
                return this.mSSP_TransIDField;
            }
            set
            {
                this.mSSP_TransIDField = value;
            }
        }
    }
}
