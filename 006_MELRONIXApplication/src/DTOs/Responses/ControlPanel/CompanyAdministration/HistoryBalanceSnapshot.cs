/*
 * Decimal totals for a history snapshot. It starts with total debits and credits. Then
 * receivables, payables, inventory, deposits and prepayments each have a balance figure next to an
 * open, on-hand or similar figure. All values default to zero.
 */
namespace MELRONIX.Application.DTOs.Responses.ControlPanel.CompanyAdministration;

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
