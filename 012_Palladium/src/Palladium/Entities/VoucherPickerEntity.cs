/*
 * Pairs a VoucherCode with its VoucherDescription, both unchecked strings.
 */
namespace Palladium.Entities
{
    public class VoucherPickerEntity: BaseEntity
    {
        public string VoucherCode { get; set; }
        public string VoucherDescription { get; set; }
    }
}
