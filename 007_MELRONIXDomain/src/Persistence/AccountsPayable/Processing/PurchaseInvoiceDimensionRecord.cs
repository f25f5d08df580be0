/*
 * Holds one value cell addressed by invoice document, line, dimension line and column, with
 * heading and visibility flags.
 */
namespace MELRONIX.Domain.Persistence.AccountsPayable.Processing
{
    public class PurchaseInvoiceDimensionRecord
    {
        /// <summary>
        /// Without initializers, both string properties start null, unlike the approval records
        /// beside this one.
        /// </summary>
        public string InvoiceDocumentId { get; set; }
        public int DocumentLineNumber { get; set; }
        public int DimensionLineNumber { get; set; }
        public int DimensionColumnNumber { get; set; }
        public decimal Value { get; set; }
        public string DimensionColumnHeading { get; set; }
        public bool Visible { get; set; }
        public bool AllowEditing { get; set; }
    }
}
