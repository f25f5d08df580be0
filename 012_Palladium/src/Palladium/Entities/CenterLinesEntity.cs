/*
 * Plain row with no change notices, holding an account number, description, type code and Amount.
 * It also holds separate Asset, Liability, Revenue and Expense figures that nothing here fills
 * from Amount.
 */
namespace Palladium.Entities
{
    public class CenterLinesEntity
    {
        public int JournalLineNo { get; set; }
        public string AcctNumber { get; set; }
        public string AcctDescription { get; set; }
        public int AccountType { get; set; }
        public decimal Amount { get; set; }

        public decimal Asset { get; set; }
        public decimal Liability { get; set; }
        public decimal Revenue { get; set; }
        public decimal Expense { get; set; }
    }

}
