/*
 * Carries one customer for a batch-sent order workbook; its text fields start empty, never null.
 */
namespace MELRONIX.Application.DTOs.Responses.AccountsReceivable.BatchSending
{
    public sealed class OrderWorkbookCustomer
    {
        public string Code { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public int DeliveryMethod { get; set; }
    }
}
