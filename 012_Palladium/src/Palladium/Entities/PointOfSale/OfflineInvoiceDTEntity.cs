/*
 * Invoice data held as one string, with a nullable sync flag, a nullable SyncAttempt value and
 * SyncError text.
 */
namespace Palladium.Entities.PointOfSale
{
    public class OfflineInvoiceDTEntity
    {
        public int Id { get; set; }
        public string InvoiceData { get; set; }

        public bool? IsSync { get; set; }
        public int? SyncAttempt { get; set; }
        public string SyncError { get; set; }
    }
}
