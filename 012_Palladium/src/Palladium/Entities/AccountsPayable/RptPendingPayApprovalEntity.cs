/*
 * Pending payment approval row on BaseEntity: vendor, journal date, invoice/deposit number and
 * document ID. It also holds four amounts: amount, original, owed and discount. None of these
 * amounts is computed from another here.
 */
using Palladium.Entities;
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class RptPendingPayApprovalEntity : BaseEntity
    {
        public string strVendName { get; set; }
        public string strVendDesc { get; set; }
        public DateTime dteJournalDate { get; set; }
        public decimal decAmount { get; set; }
        public string strInvDepNumber { get; set; }
        public string strInvPDocID { get; set; }
        public decimal decOrgAmount { get; set; }
        public decimal decOweAmount { get; set; }
        public decimal decDiscount { get; set; }
    }
}
