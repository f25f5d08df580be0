namespace Palladium.Common.Services
{
    /// <summary>
    /// represents all request return with result type stating ocesss and Any Error
    /// </summary>
    public abstract class ErrorResult
    {
        /// <summary>
        /// represent if http(s) request was succesfull
        /// </summary>
        public bool IsSuccess
        {
            get;
            set;
        }

        /// <summary>
        /// classification of error based on type
        /// </summary>
        public Enums.ErrorType ErrorType { get; set; }

        /// <summary>
        /// contains messages of any error
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// contructor
        /// </summary>
        protected ErrorResult()
        {
            // These defaults mark a reply as failed until SetData runs or the JSON sets IsSuccess
            // true, so a missing IsSuccess field reads as failure.
            IsSuccess = false;
            ErrorType = Enums.ErrorType.Error;
        }

        /// <summary>
        /// Records a failure, leaving any Data on a derived Result&lt;T&gt; untouched.
        /// </summary>
        public void SetErrorMessage(string errorMessage, Enums.ErrorType errorType = Enums.ErrorType.Error)
        {
            IsSuccess = false;
            ErrorType = errorType;
            ErrorMessage = errorMessage;
        }
    }
}
