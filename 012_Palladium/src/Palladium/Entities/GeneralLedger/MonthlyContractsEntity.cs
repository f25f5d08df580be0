/*
 * Holds one contract record: ids, description, number, contact, GL account, user, amount, inactive
 * flag and an optional date range.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    public class MonthlyContractsEntity : BaseEntity
    {
        public long ID { get; set; }
        /// <summary>
        /// Numeric type code; ContractTypes holds a separate string.
        /// </summary>
        public long ContractType { get; set; }
        public string Description { get; set; }
        public string ContractNumber { get; set; }
        public string ContactPerson { get; set; }
        public string ContractTypes { get; set; }
        public string GLNumber { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Both dates are nullable, so check HasValue before reading either one.
        /// </summary>
        public Nullable<DateTime> ToDate { get; set; }
        public Nullable<DateTime> FromDate { get; set; }
        public decimal Amount { get; set; }
        public bool InActive { get; set; }
    }
}
