/*
 * Carries a snapshot of receipt state with no validation. It has four Option-typed values, a sales
 * number kept as a string, five decimal subtotals suffixed GA through GE, and a decimal reserved5
 * value. Nothing links the option values to the amounts.
 */
namespace Palladium.Common.Services
{
    public class CurrentReceiptInfoRes
    {
        public OptionIsReceiptOpened OptionIsReceiptOpened { get; set; }
        public string SalesNumber { get; set; }
        public decimal SubtotalAmountVATGA { get; set; }
        public decimal SubtotalAmountVATGB { get; set; }
        public decimal SubtotalAmountVATGC { get; set; }
        public decimal SubtotalAmountVATGD { get; set; }
        public decimal SubtotalAmountVATGE { get; set; }
        public OptionReceiptFormat OptionReceiptFormat { get; set; }
        public OptionClientReceipt OptionClientReceipt { get; set; }
        public OptionPowerDownInReceipt OptionPowerDownInReceipt { get; set; }
        public decimal reserved5 { get; set; }
    } 
}
