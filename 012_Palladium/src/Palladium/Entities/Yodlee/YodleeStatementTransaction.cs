using System;

namespace Palladium.Entities.Yodlee
{
    /// <summary>
    /// One fetched statement line of a YodleeStatementImportRequest: the fields its Maximum
    /// constants bound, and the date that an import result's InvalidDateSkippedCount refers to.
    /// </summary>
    public sealed class YodleeStatementTransaction
    {
        public string Reference { get; set; }
        public string Status { get; set; }
        public string TransactionType { get; set; }
        public string Description { get; set; }
        public DateTime TransactionDate { get; set; }
    }
}
