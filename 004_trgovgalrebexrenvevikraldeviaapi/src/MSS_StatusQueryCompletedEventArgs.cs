namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub
{

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MSS_StatusQueryCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        internal MSS_StatusQueryCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public MSS_StatusRespType Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((MSS_StatusRespType)(this.results[0]));
            }
        }
    }
}
