/*
 * Two plain result types. The first is a snapshot of twelve decimal totals set out in pairs:
 * debits against credits, and each balance beside an open, on-hand, deposit or prepayment amount.
 * The second is a close check holding a permission flag with separate lists of blocking errors and
 * warnings.
 */
using System;
using System.Collections.Generic;

namespace MELRONIX.Domain.Persistence.ControlPanel.CompanyAdministration
{
    public sealed class HistoryBalanceSnapshot
    {
        public decimal TotalDebits { get; set; }
        public decimal TotalCredits { get; set; }
        public decimal AccountsReceivableBalance { get; set; }
        public decimal OpenReceivables { get; set; }
        public decimal AccountsPayableBalance { get; set; }
        public decimal OpenPayables { get; set; }
        public decimal InventoryBalance { get; set; }
        public decimal InventoryOnHand { get; set; }
        public decimal DepositBalance { get; set; }
        public decimal SalesDeposits { get; set; }
        public decimal PrepaymentBalance { get; set; }
        public decimal PurchasePrepayments { get; set; }
    }

    public sealed class HistoryCloseValidation
    {
        public bool CanClose { get; set; }
        /// <summary>
        /// Array.Empty returns a shared zero-length array, so a fresh instance has enumerable,
        /// empty lists without allocating, and stays non-null unless a caller assigns null.
        /// </summary>
        public IReadOnlyList<string> BlockingErrors { get; set; } = Array.Empty<string>();
        public IReadOnlyList<string> Warnings { get; set; } = Array.Empty<string>();
    }
}
