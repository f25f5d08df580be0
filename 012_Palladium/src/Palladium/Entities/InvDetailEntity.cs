/*
 * Holds one line's part, location, quantity, unit price, total and QTYOnHand. Total is stored as
 * given rather than derived from Qty and UnitPrice, so whoever fills it supplies the product.
 */
namespace Palladium.Entities
{
    /// <summary>
    /// Represents the entity of Invoice Detail
    /// </summary>
    public class InvDetailEntity : BaseEntity
    {
        #region Constructor

        public InvDetailEntity()
        {

        }

        #endregion Constructor

        #region Properties

        public string PartNumber { get; set; }
        public string Location { get; set; }
        public decimal Qty { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal Total { get; set; }
        public decimal QTYOnHand { get; set; }

        #endregion Properties

        #region Private members

        #endregion Private members
    }
}
