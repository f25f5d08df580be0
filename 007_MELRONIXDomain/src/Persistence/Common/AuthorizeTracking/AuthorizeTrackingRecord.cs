/*
 * Holds one authorization entry: authorizing and acting users, document, part, change type, reason
 * code, and overdue and transaction values.
 */
using System;

namespace MELRONIX.Domain.Persistence.Common.AuthorizeTracking
{
    public class AuthorizeTrackingRecord
    {
        public long AuthTrackId { get; set; }
        public DateTime SystemDate { get; set; }
        public string DocId { get; set; }
        /// <summary>
        /// DocType and ChangeType are plain ints with no enum, so their allowed values are not
        /// fixed here.
        /// </summary>
        public int DocType { get; set; }
        public bool IsAdjust { get; set; }
        public string AuthUserName { get; set; }
        public string UserName { get; set; }
        public int ChangeType { get; set; }
        public string AuthReasonCode { get; set; }
        public string PartNumber { get; set; }
        public decimal OverdueValue { get; set; }
        public decimal TranValue { get; set; }
        public string CustomerName { get; set; }
    }
}
