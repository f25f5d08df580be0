using Palladium.Common.Enums;

namespace Palladium.BusinessService.SoapAPI
{
    /// <summary>
    /// The sales helper's TransactionType as the SOAP services test it: MapSalesDocuments stores
    /// (byte)ARSalesType there, so each member is the ARSalesType of the same meaning. Instant
    /// sales and credits (point of sale) and ST have none and take the next free values.
    /// </summary>
    public enum TransactionType
    {
        Invoice = ARSalesType.Invoice,
        SalesInvoice = ARSalesType.Invoice,
        Orders = ARSalesType.SalesOrder,
        Quote = ARSalesType.Quote,
        CrReturn = ARSalesType.CreditRequest,
        CN = ARSalesType.CreditNote,
        CrNote = ARSalesType.CreditNote,
        InstantSales = 12,
        InstantCredit = 13,
        ST = 14
    }

    /// <summary>
    /// SimpleInvoice is the freehand document (its lines are the freehand lines).
    /// </summary>
    public enum TransactionTypes
    {
        Invoice = ARSalesType.Invoice,
        SimpleInvoice = ARSalesType.FreehandQoutes
    }

    /// <summary>
    /// A sales line's inventory type (tblInv.intType): a plain item is InventoryType.Item; serial
    /// items and kits take the next codes that InventoryType leaves free.
    /// </summary>
    public enum InventoryItemTypes
    {
        InventoryItem = InventoryType.Item,
        SerialItem = 2,
        Kit = 3
    }
}
