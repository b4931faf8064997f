namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void MSS_RegistrationCompletedEventHandler(object sender, MSS_RegistrationCompletedEventArgs e);
}
