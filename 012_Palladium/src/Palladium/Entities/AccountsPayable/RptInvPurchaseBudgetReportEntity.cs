/*
 * Row for an inventory purchase budget report: a part and vendor, and one dated document with its
 * amount, reference, approver and reason code. Beside these sit year-to-date and period budget,
 * commitment and variance figures. No property is computed from another, so variance is stored
 * exactly as supplied.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class RptInvPurchaseBudgetReportEntity
    {
        public string strPartNumber { get; set; }
        public string strDesc { get; set; }
        public string strVendName { get; set; }
        public DateTime dteDate { get; set; }
        public string strDocNumber { get; set; }
        public decimal decYearToDateBudget { get; set; }
        public decimal decPeriodBudget { get; set; }
        public decimal decPeriodCommitment { get; set; }
        public decimal decPeriodVariance { get; set; }
        public decimal decAmount { get; set; }
        public string strReference { get; set; }
        public string strApprovedBy { get; set; }
        public string strReasonCode { get; set; }
        public string strVendDesc { get; set; }
    }
}
