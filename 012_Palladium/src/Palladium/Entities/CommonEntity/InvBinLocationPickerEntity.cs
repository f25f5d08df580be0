/*
 * One bin row for a part: bin id and code, location, description, available, allocated, on-hand
 * and maximum quantities, and allowed and default flags; the str, lng, dec and bit prefixes match
 * the declared types.
 */
namespace Palladium.Entities.CommonEntity
{
    public class InvBinLocationPickerEntity : BaseEntity
    {
        public string strPartNumber { get; set; }
        public long lngBinId { get; set; }
        public string strBinCode { get; set; }
        public string strLocName { get; set; }
        public string strDescription { get; set; }
        public decimal decAvail { get; set; }
        public decimal decAlloc { get; set; }
        public decimal decOnHand { get; set; }
        public decimal decMaximumQty { get; set; }
        public bool bitAllowed { get; set; }
        public bool bitDefault { get; set; }
    }
}
