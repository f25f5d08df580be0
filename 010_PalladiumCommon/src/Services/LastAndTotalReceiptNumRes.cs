/*
 * Holds the last CU invoice number as text and a decimal receipt number.
 */
namespace Palladium.Common.Services
{
    public class LastAndTotalReceiptNumRes
    {
        public string LastCUInvoiceNum { get; set; }
        public decimal LastReceiptNum { get; set; }
    }
}
