/*
 * Holds a receipt's amounts as plain and F-suffixed pairs, the ForDT and owing-at-time figures,
 * and the payment method as both numeric PayBy and text PaidBy; no member derives from or syncs
 * another.
 */
namespace Palladium.Entities
{
    public class ProcessReceiptCreditNotesEntity:BaseEntity
    {
        public decimal Amount { get; set; }
        public decimal Deposit { get; set; }
        public decimal AmountF { get; set; }
        public decimal DepositF { get; set; }
        public int PayBy { get; set; }
        public string PaidBy { get; set; }
        public string BankAccount { get; set; }
        public decimal InventoryAmount { get; set; }
        public decimal AmountForDT { get; set; }
        public decimal AmountOwingAtTimeForDT { get; set; }
        public decimal AmountFForDT { get; set; }  
        public decimal AmountOwingAtTimeFForDT { get; set; }
    }
}
