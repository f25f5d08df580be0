/*
 * Order or quote data held in the InvoiceData string, with an integer DocumentType and the same
 * sync flag, attempt and error fields.
 */
namespace Palladium.Entities.PointOfSale
{
    public class OfflineOrderAndQuoteDTEntity
    {
        public int Id { get; set; }
        public string InvoiceData { get; set; }

        public bool? IsSync { get; set; }

        public int DocumentType { get; set; }

        public int? SyncAttempt { get; set; }
        public string SyncError { get; set; }
    }
}
