/*
 * Links a GL account number to its interest revenue and interest expense accounts, with a row
 * update timestamp.
 */
using Palladium.Entities;
using System;

namespace Palladium.Entities.GeneralLedger
{
    public class BankRecAcctsEntity : BaseEntity
    {
        public string GLNumber { get; set; }
        public string InterestRev { get; set; }
        public string InterestExp { get; set; }
        public DateTime RowUpdated { get; set; }
    }
}
