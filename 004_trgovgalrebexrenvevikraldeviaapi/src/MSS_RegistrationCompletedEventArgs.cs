namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MSS_RegistrationCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        internal MSS_RegistrationCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public MSS_RegistrationRespType Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((MSS_RegistrationRespType)(this.results[0]));
            }
        }
    }
}
