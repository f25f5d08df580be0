/*
 * Bookmark document kinds: None at 0, then sales and purchase documents up to FreehandQuote at 7.
 */
namespace Palladium.Common.Enums
{
    public enum PurchaseBookMarkType
    {
        None,

        SalesInvoice,

        SalesOrder,

        SalesQuote,

        PurchaseInvoice,

        PurchaseOrder,

        PurchaseQuote,

        FreehandQuote
    }
}
