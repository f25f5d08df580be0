/*
 * Holds one payment row for a document: the document ID, payment type name, GLNumber, reference
 * and Total, with IsForeign, Exchange and TotalF beside them.
 */
namespace Palladium.Entities
{
    /// <summary>
    /// Represents the entity of InvoiceDocSplitPmt
    /// </summary>
    public class InvoiceDocSplitPmtEntity : BaseEntity
    {
        #region Constructor

        public InvoiceDocSplitPmtEntity()
        {

        }

        #endregion Constructor

        #region Properties

        public string InvoiceDocID { get; set; }

        public string PaymentTypeName { get; set; }


        public string GLNumber { get; set; }

        public decimal Total { get; set; }

        public string Reference { get; set; }

        public bool IsForeign { get; set; }

        public decimal Exchange { get; set; }

        /// <summary>
        /// TotalF is stored as given, not computed from Total and Exchange.
        /// </summary>
        public decimal TotalF { get; set; }
        #endregion Properties
    }
}
