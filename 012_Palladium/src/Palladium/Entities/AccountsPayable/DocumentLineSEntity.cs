/*
 * Holds one priced document line. Amount is stored separately and is not computed here from Price,
 * Qty and Discount, so callers must keep it consistent.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class DocumentLineSEntity
    {
        public decimal Price { get; set; }

        public int LineNo { get; set; }

        public string PartNumber { get; set; }

        public string Description { get; set; }

        public string DocId { get; set; }

        public decimal Qty { get; set; }

        public decimal Discount { get; set; }
        public decimal Amount { get; set; }   
    }
}
