/*
 * Numbers the sales and form document kinds, and repeats the OptionTaxable values from
 * CommonEntity as a separate type in this namespace.
 */
namespace Palladium.Entities
{
    #region Document Type
    public enum PL_INV_SO_DocType
    {
        None,
        SalesOrder,
        SalesQuote,
        CreditRequest,
        FreehandQuote,
        SalesInvoice,
        SalesInvoiceCopy,
        Layby,
        Label,
        MobileSalesInvoice,
        Receipt,
        ReceiptCopy,
        // The form document kinds FormDocsService names; invoice forms are stored with type 5.
        Unknown = None,
        Invoice = SalesInvoice,
        /// <summary>
        /// Set explicitly to 12, the value after ReceiptCopy at 11, so the kinds that follow run on
        /// to VendorPaymentLetter at 19.
        /// </summary>
        PickSlip = 12,
        CreditDebitNote,
        Product,
        Warehouse,
        CustomerStatement,
        VendorStatement,
        CustomerCollectionLetter,
        VendorPaymentLetter
    }

    public enum OptionTaxable
    {
        Taxable = 48,
        Exempted
    }
    #endregion

}
