/*
 * Returns local and foreign withholding tax amounts plus matching net amounts, as four independent
 * decimals.
 */
namespace MELRONIX.Domain.Persistence.Business.BankManager
{
    public sealed class WithholdingTaxResult
    {
        public decimal LocalAmount { get; set; }
        public decimal ForeignAmount { get; set; }
        public decimal NetLocalAmount { get; set; }
        public decimal NetForeignAmount { get; set; }
    }
}
