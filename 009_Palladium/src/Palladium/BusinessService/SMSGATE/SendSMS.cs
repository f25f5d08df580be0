#pragma warning disable 1591

namespace Palladium.BusinessService.SMSGATE {
    using System.ComponentModel;
    using System.Data;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>SOAP client of the SMSPortal gateway; its address is the SendSMS setting.</summary>
    [WebServiceBinding(Name = "SendSMSSoap", Namespace = "http://tempuri.org/")]
    public partial class SendSMS : SoapHttpClientProtocol {

        /// <summary>
        /// The endpoint address is read from the application settings each time a client is
        /// created, so changing the setting moves every new client without touching code.
        /// </summary>
        public SendSMS() {
            this.Url = global::Palladium.BusinessService.Properties.Settings.Default.Obberen_BusinessService_SMSGATE_SendSMS;
        }

        /// <summary>
        /// These attribute values make the call a document/literal SOAP request with wrapped
        /// parameters, and they have to match the service's contract.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/SingleSMS", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public long SingleSMS(string Username, string Password, string CellNumber, string Message) {
            // The argument array must follow the operation's parameter order; the service's single
            // return value comes back as element zero.
            object[] results = this.Invoke("SingleSMS", new object[] { Username, Password, CellNumber, Message });
            return ((long)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/CheckCredits", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string CheckCredits(string Username, string Password) {
            // The credit balance comes back as a string, not as a number, so callers parse it
            // themselves if they need arithmetic.
            object[] results = this.Invoke("CheckCredits", new object[] { Username, Password });
            return ((string)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/RepliesDataset", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet RepliesDataset(string Username, string Password, long ReceiveID) {
            // ReceiveID is passed straight through to the service to pick which replies come back;
            // the result is cast directly to a DataSet.
            object[] results = this.Invoke("RepliesDataset", new object[] { Username, Password, ReceiveID });
            return ((DataSet)(results[0]));
        }
    }

    public partial class SingleSMSCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the raw result array of a completed asynchronous call.
        /// </summary>
        private object[] results;
        internal SingleSMSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// RaiseExceptionIfNecessary runs before the cast, so reading Result after a failed or
        /// cancelled call throws instead of returning a value.
        /// </summary>
        public long Result { get { this.RaiseExceptionIfNecessary(); return ((long)(this.results[0])); } }
    }

    public partial class BulkSMSCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal BulkSMSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Same guard as above, with a string result.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class CheckCreditsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal CheckCreditsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class SentDatasetCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SentDatasetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((DataSet)(this.results[0])); } }
    }

    public partial class RepliesDatasetCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal RepliesDatasetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Same guard, returning the replies as a DataSet.
        /// </summary>
        public DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((DataSet)(this.results[0])); } }
    }
}

#pragma warning restore 1591
