/*
 * One imported line that pairs a part number with a quantity, its line number and whether it was
 * matched.
 */
namespace Palladium.Entities
{
   public class SalesItemImportEntity
    {
        public string PartNumber { get; set; }
        public decimal Quantity { get; set; }
        public bool IsMatched { get; set; }
        public int LineNumber { get; set; }
    }
}
