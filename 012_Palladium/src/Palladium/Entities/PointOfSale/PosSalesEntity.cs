namespace Palladium.Entities.PointOfSale
{
    /// <summary>
    /// A named shape; Shape is typed object, so callers must cast it.
    /// </summary>
    public class CustomShapes
    {
        /// <summary>
        /// Shape name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Shape
        /// </summary>
        public object Shape { get; set; }
    }

    //Helper class to obtain Last Invoice Details for Re-Printing
    public class RePrintLastInvoiceEntity
    {
        /// <summary>
        /// Last Invoice Document Number
        /// </summary>
        public string DocNumber { get; set; }

        /// <summary>
        /// Last Invoice Customer Name
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// Total Saving
        /// </summary>
        public decimal SavingOnCashOnTender { get; set; }

        /// <summary>
        /// Total Invoice Amount
        /// </summary>
        public decimal Total { get; set; }
    }


    /// <summary>
    /// Receipt, deposit and balance due amounts; the deposit uses the foreign amount when one
    /// exists.
    /// </summary>
    public class ReceiptAmountDetailsEntity
    {
        /// <summary>
        /// Receipt Amount
        /// </summary>
        public decimal ReceiptAmount { get; set; }

        /// <summary>
        /// Deposit Amount (Foreign is default else regular Amount)
        /// </summary>
        public decimal DepositAmount { get; set; }

        /// <summary>
        /// Balance Due Amount
        /// </summary>
        public decimal BalanceDue { get; set; }
    }
}
