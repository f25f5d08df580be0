/*
 * Sales document kinds numbered 0 to 11, starting at Invoice; ISalesRepository uses them to choose
 * the document type for reference lookups.
 */
namespace MELRONIX.Domain.Models.AccountsReceivable.Processing;

public enum ARSalesTypeEnum
{
    Invoice,
    SalesOrder,
    Quote,
    CreditRequest,
    CreditNote,
    ContractBillInvoice,
    DeliveryAdvice,
    WSServiceableItem,
    WSQuoteNumber,
    Layby,
    StockPick,
    FreehandQoutes
}
