/*
 * Describes one line of a journal entry document awaiting approval. It holds debit and credit
 * amounts in base and F-suffixed form, tax totals, a raw byte array named TaxObj and optional
 * department numbers.
 */
namespace Palladium.Entities
{
    public class JournalEntryDocApprovalPendingDTEntity : BaseEntity
    {

        public JournalEntryDocApprovalPendingDTEntity()
        {
            
        }
        public string JEDocID { get; set; }
        public int LineNumber { get; set; }
        public byte Module { get; set; }
        public string CuVeGeID { get; set; }
        /// <summary>
        /// GeDept and Dept are nullable, so either can be absent.
        /// </summary>
        public int? GeDept { get; set; }
        public string CuVeGeDesc { get; set; }
        public string LineReference { get; set; }
        public string LineComment { get; set; }
        public decimal Debits { get; set; }
        public decimal Credits { get; set; }
        public string GLNumber { get; set; }
        public int? Dept { get; set; }
        public string Description { get; set; }
        public int TaxType { get; set; }
        /// <summary>
        /// LineTotExc, LineTaxAmt and LineTotInc are stored independently, and nothing here checks
        /// that the first two add up to the third.
        /// </summary>
        public decimal LineTotExc { get; set; }
        public decimal LineTaxAmt { get; set; }
        public decimal LineTotInc { get; set; }
        public string TaxCode { get; set; }
        public byte[] TaxObj { get; set; }
        public string Currency { get; set; }
        public decimal Exchange { get; set; }
        public decimal DebitsF { get; set; }
        public decimal CreditsF { get; set; }
    }
}
