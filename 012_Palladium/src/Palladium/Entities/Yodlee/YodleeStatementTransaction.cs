using System;

namespace Palladium.Entities.Yodlee
{
    /// <summary>
    /// One fetched statement line of a YodleeStatementImportRequest; the text fields are bounded by
    /// the request's Maximum constants.
    /// </summary>
    public sealed class YodleeStatementTransaction
    {
        public string Reference { get; set; }
        public string Status { get; set; }
        public string TransactionType { get; set; }
        public string Description { get; set; }
        public DateTime TransactionDate { get; set; }
        public decimal Amount { get; set; }
    }
}
