#pragma warning disable 1591

namespace Palladium.BusinessService.Infobip {
    using System.ComponentModel;
    using System.Data;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>SOAP client of the Infobip gateway; its address is the NorlaVio2012 setting.</summary>
    [WebServiceBinding(Name = "PalladSMS2012Soap", Namespace = "http://tempuri.org/")]
    public partial class PalladSMS2012 : SoapHttpClientProtocol {

        public PalladSMS2012() {
            // The endpoint comes from the application settings, so each new client uses whatever
            // address is configured when it is constructed.
            this.Url = global::Palladium.BusinessService.Properties.Settings.Default.Obberen_BusinessService_Infobip_NorlaVio2012;
        }

        [SoapDocumentMethod("http://tempuri.org/SingleSMS", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string SingleSMS(string Username, string Password, string Sender, string Message, string CellNumber) {
            // The arguments are positional and must stay in this order to match the wrapped
            // request; the reply text is returned as received.
            object[] results = this.Invoke("SingleSMS", new object[] { Username, Password, Sender, Message, CellNumber });
            return ((string)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/CheckCredits", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string CheckCredits(string Username, string Password) {
            object[] results = this.Invoke("CheckCredits", new object[] { Username, Password });
            return ((string)(results[0]));
        }

        [SoapDocumentMethod("http://tempuri.org/RepliesDataset", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet RepliesDataset(string Username, string Password) {
            // The first response element is cast to DataSet, so a reply of any other type throws
            // InvalidCastException.
            object[] results = this.Invoke("RepliesDataset", new object[] { Username, Password });
            return ((DataSet)(results[0]));
        }
    }

    public partial class SingleSMSCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        /// <summary>
        /// Stores the raw response array, while the base class keeps the error, the cancellation
        /// flag and the caller's state.
        /// </summary>
        internal SingleSMSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// RaiseExceptionIfNecessary rethrows the call's error, or throws for a cancelled call,
        /// before results is indexed, so Result never reads the array of a failed call.
        /// </summary>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class BulkSMSCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal BulkSMSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class CheckCreditsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal CheckCreditsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    public partial class RepliesDatasetCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal RepliesDatasetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((DataSet)(this.results[0])); } }
    }
}

#pragma warning restore 1591
