/*
 * Links one purchase order line, found by document ID and line number, to a project and stage,
 * with its own long Id.
 */
namespace MELRONIX.Domain.Models.AccountsPayable.Processing;

public class PurchaseOrderLineProjModel
{
    public string OrderDocumentID { get; set; }
    public int LineNumber { get; set; }
    public string ProjectNumber { get; set; }
    public long Id { get; set; }
    public string Stage { get; set; }
}
