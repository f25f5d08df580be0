/*
 * A special value for a part, tied to the range ValueFrom to ValueTo, with flags for applying it
 * to the item and to tax.
 */
namespace Palladium.Entities.CommonEntity
{
   public class ContractPriceEntity
    {
        public decimal ValueFrom { get; set; }
        public decimal ValueTo { get; set; }
        public decimal SpecialValue { get; set; }
        public bool ApplyItem { get; set; }
        public bool ApplyTax { get; set; }
        public string PartNumber { get; set; }
    }
}
