/*
 * Carries a receipt's amount, total, allocated and withholding tax figures, with two flags for
 * customer payment and vendor receipt that nothing here keeps exclusive.
 */
namespace MELRONIX.Domain.Persistence.Business.BankManager
{
    public sealed class BankDepositRequest
    {
        public decimal ReceiptAmount { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal AllocatedAmount { get; set; }
        public decimal WithholdingTaxAmount { get; set; }
        public bool IsCustomerPayment { get; set; }
        public bool IsVendorReceipt { get; set; }
    }
}
