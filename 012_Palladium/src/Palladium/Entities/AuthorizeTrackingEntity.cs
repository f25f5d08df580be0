/*
 * Records one authorization event: who authorized it, for which user, document, part and reason,
 * and the overdue and transaction amounts involved. Unlike most entities here, it does not derive
 * from BaseEntity, so it has neither Clone nor change notifications.
 */
using System;

namespace Palladium.Entities
{
    public class AuthorizeTrackingEntity 
    {
        public int DocType { get; set; }

        public bool IsAdjust { get; set; }

        public string AuthUserName { get; set; }

        public string UserName { get; set; }

        public int ChangeType { get; set; }

        public string ReasonCode { get; set; }

        public string RefNo { get; set; }

        public string PartNumber { get; set; }

        public decimal OverdueValue { get; set; }

        public decimal TransactionValue { get; set; }

        public Int64 AuthoRizeTrackID { get; set; }

        public DateTime SystemDate { get; set; }

        public string DocID { get; set; }

        public string CustomerName { get; set; }
    }
}
