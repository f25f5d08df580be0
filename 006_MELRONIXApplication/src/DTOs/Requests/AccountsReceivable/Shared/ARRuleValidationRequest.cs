namespace MELRONIX.Application.DTOs.Requests.AccountsReceivable.Shared
{
    /// <summary>
    /// Input for AR validation based on selected rules.
    /// </summary>
    public class ARRuleValidationRequest
    {
        /// <summary>
        /// Document values checked against the selected receivables rules.
        /// </summary>
        public string DocumentNumber { get; set; }
        public string Reference { get; set; }
        public string Department { get; set; }
        public string CustomerName { get; set; }
        public int TransactionType { get; set; }
    }
}
