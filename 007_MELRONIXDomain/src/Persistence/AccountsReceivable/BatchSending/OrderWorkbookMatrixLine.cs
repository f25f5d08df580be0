/*
 * Holds one discount band for a part and matrix type, bounded by a date range and a value range.
 */
using System;

namespace MELRONIX.Domain.Persistence.AccountsReceivable.BatchSending
{
    public sealed class OrderWorkbookMatrixLine
    {
        public string PartNumber { get; set; } = string.Empty;
        public string MatrixType { get; set; } = string.Empty;
        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        /// <summary>
        /// Nothing here checks that ValueFrom is at most ValueTo or that StartDate comes before
        /// FinishDate.
        /// </summary>
        public decimal ValueFrom { get; set; }
        public decimal ValueTo { get; set; }
        public decimal DiscountPercentage { get; set; }
    }
}
