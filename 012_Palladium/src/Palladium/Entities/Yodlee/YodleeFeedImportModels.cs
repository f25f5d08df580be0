/*
 * Carries one Yodlee statement import: the request names a configuration, the Yodlee and Palladium
 * account numbers, a date window and the fetched transactions, and the result counts what happened
 * to each one. The request also declares size limits as constants, but its own setters do not
 * apply them.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.Yodlee
{
    public sealed class YodleeStatementImportRequest
    {
        /// <summary>
        /// These are plain constants, so a caller must check counts and string lengths against them
        /// before or during the import.
        /// </summary>
        public const int MaximumTransactionCount = 50000;
        public const int MaximumAccountNumberLength = 100;
        public const int MaximumReferenceLength = 255;
        public const int MaximumStatusLength = 64;
        public const int MaximumTransactionTypeLength = 100;
        public const int MaximumDescriptionLength = 4000;

        public int ConfigurationId { get; set; }
        public string YodleeAccountNumber { get; set; }
        public string PalladiumAccountNumber { get; set; }
        public DateTime WindowFrom { get; set; }
        public DateTime WindowTo { get; set; }
        public DateTime RetrievedAt { get; set; }

        /// <summary>
        /// Starts as an empty list, so a new request can be iterated without a null check unless a
        /// caller assigns null.
        /// </summary>
        public IList<YodleeStatementTransaction> Transactions { get; set; }
            = new List<YodleeStatementTransaction>();
    }

    public sealed class YodleeStatementImportResult
    {
        public int FetchedCount { get; set; }
        public int ImportedCount { get; set; }
        /// <summary>
        /// Each skip reason has its own counter, next to the fetched and imported totals.
        /// </summary>
        public int NonFinalOrInvalidSkippedCount { get; set; }
        public int PendingStatusSkippedCount { get; set; }
        public int UnsupportedStatusSkippedCount { get; set; }
        public int MissingReferenceSkippedCount { get; set; }
        public int InvalidDateSkippedCount { get; set; }
        public int DuplicateSkippedCount { get; set; }
    }
}
