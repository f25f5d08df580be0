/*
 * Plain record linking a PartNumber to a TaxCode, an RRP amount and a DefaultTax flag.
 */
namespace Palladium.Entities.CommonEntity
{
    public class InvDeviceEntity : BaseEntity
    {
        public long InvDeviceID { get; set; }
        public string PartNumber { get; set; }
        public string TaxCode { get; set; }
        public decimal RRP { get; set; }
        public bool DefaultTax { get; set; }
    }
}
