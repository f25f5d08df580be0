/*
 * Holds the amounts and two direction flags for a deposit. Nothing stops both flags from being
 * true, or both false.
 */
namespace MELRONIX.Application.DTOs.Requests.Business.BankManager;

public sealed class BankDepositRequest
{
    public decimal ReceiptAmount { get; set; }
    public decimal TotalAmount { get; set; }
    public decimal AllocatedAmount { get; set; }
    public decimal WithholdingTaxAmount { get; set; }
    public bool IsCustomerPayment { get; set; }
    public bool IsVendorReceipt { get; set; }
}
