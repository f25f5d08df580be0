/*
 * Links an order document line to a project number and stage; its strings start null.
 */
namespace MELRONIX.Domain.Persistence.AccountsPayable.Processing
{
    public class PurchaseOrderLineProjRecord
    {
        public string OrderDocumentID { get; set; }
        public int LineNumber { get; set; }
        public string ProjectNumber { get; set; }
        public long Id { get; set; }
        public string Stage { get; set; }
    }
}
