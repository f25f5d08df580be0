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
        // The freehand quote: API.ARSoapAPIService rates a Quote's delivery on its freehand lines.
        Quote = ARSalesType.FreehandQoutes,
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

namespace Palladium.BusinessService.SoapAPI
{
    /// <summary>A code segment's character type as the company options store it ("A" or "N").</summary>
    public enum CoaComboType
    {
        A,
        N
    }

    /// <summary>Account code convention of the company options; 1 is the manual convention.</summary>
    public enum AcctCodeConvention
    {
        Manual = 1
    }

    /// <summary>
    /// Serial/lot type numbers: 0 for no serial type, 1 for a lot counted by quantity (the
    /// InvSerialTypeEntity.Type the sales pieces test as 1).
    /// </summary>
    public static class ValidationValues
    {
        public const int InventorySerialNone = 0;
        public const int InventorySerialQuantity = 1;
    }

    /// <summary>
    /// Compared with the purchases TransactionType: Add is the invoice's number (0) and Save the
    /// debit note's (3), the two kinds whose serial lines are posted.
    /// </summary>
    public enum ViewOption
    {
        Add = 0,
        Save = 3
    }
}
