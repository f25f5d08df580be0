/*
 * Records one authorization event: who authorized it and who asked, the change and reason codes,
 * the reference, part and document concerned, and the values involved.
 */
using System;

namespace MELRONIX.Application.DTOs.Requests.Common.AuthorizeTracking
{
    /// <summary>
    /// Authorization tracking for document changes requiring supervisor approval.
    /// </summary>
    public class AuthorizeTrackingDto
    {
        public int DocType { get; set; }
        public bool IsAdjust { get; set; }
        public string AuthUserName { get; set; }
        public string UserName { get; set; }
        public int ChangeType { get; set; }
        public string ReasonCode { get; set; }
        public string RefNo { get; set; }
        public string PartNumber { get; set; }
        /// <summary>
        /// Both values are decimal, which keeps money amounts exact without binary rounding.
        /// </summary>
        public decimal OverdueValue { get; set; }
        public decimal TransactionValue { get; set; }
        public long AuthoRizeTrackID { get; set; }
        public DateTime SystemDate { get; set; }
        public string DocID { get; set; }
        public string CustomerName { get; set; }
    }
}
