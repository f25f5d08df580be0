/*
 * Holds four values; Dept is a nullable int, so an absent value reads as null rather than zero.
 */
namespace Palladium.Entities.PointOfSale
{
    public class GetDrawerDeptReciptByDrawerNameEntity
    {
        public int? Dept { get; set; }

        public string AccReceipt { get; set; }

        public string CustomerName { get; set; }

        public string LocName { get; set; }
    }
}
