/*
 * Receipt data held as one string, with a nullable sync flag and a nullable integer
 * ReceiptActionType.
 */
namespace Palladium.Entities.PointOfSale
{
    public class OfflineReceiptsDTEntity
    {
        public int Id { get; set; }
        public string ReceiptsData { get; set; }

        public bool? IsSync { get; set; }
        public int? ReceiptActionType { get; set; }
    }
}
