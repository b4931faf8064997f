namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/TS102204/v1.1.2#")]
    public enum SignatureProfileComparisonType {
        
        /// <remarks/>
        exact,
        
        /// <remarks/>
        minimum,
        
        /// <remarks/>
        better,
    }
}
