/*
 * One failed API request for a retry list: type, document, receipt number, raw request and
 * response, error text, dates, success flag and retry count. The selection, error, last-tried,
 * success and retry count properties raise OnPropertyChanged when set, so a bound view refreshes
 * as retries update them.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class FailedAPIRequestsEntity : BaseEntity
    {
        /// <summary>
        /// Each backing value is a public auto-property, so setting it directly skips the change
        /// notification that its wrapper property raises.
        /// </summary>
        public bool _isRowSelected { get; set; }
        public bool IsRowSelected { get { return _isRowSelected; } set { _isRowSelected = value; OnPropertyChanged("IsRowSelected"); } }
        public long ID { get; set; }
        public int APIType { get; set; }
        public string APITypeDesc { get; set; }
        public string DocID { get; set; }
        public int RcptNumber { get; set; }
        public string RequestData { get; set; }
        public string ResponseData { get; set; }
        public string _errorMsg { get; set; }
        public string ErrorMsg { get { return _errorMsg; } set { _errorMsg = value; OnPropertyChanged("ErrorMsg"); } }
        public DateTime CreatedOnDate { get; set; }
        /// <summary>
        /// The backing name differs from its wrapper, LastTriedOnDate, but both read and write the
        /// same value.
        /// </summary>
        public System.Nullable<DateTime> _lastRetryDate { get; set; }
        public System.Nullable<DateTime> LastTriedOnDate { get { return _lastRetryDate; } set { _lastRetryDate = value; OnPropertyChanged("LastTriedOnDate"); } }
        public bool _isSuccess { get; set; }
        public bool IsSuccess { get { return _isSuccess; } set { _isSuccess = value; OnPropertyChanged("IsSuccess"); }}
        public int _retryCount { get; set; }
        public int RetryCount { get { return _retryCount; } set { _retryCount = value; OnPropertyChanged("RetryCount"); } }
        public string VSDCUrl { get; set; }
    }
}
