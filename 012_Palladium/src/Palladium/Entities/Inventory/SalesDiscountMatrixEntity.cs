namespace Palladium.Entities.Inventory
{
    /// <summary>
    /// One stored discount for a customer category and stock category pair.
    /// </summary>
    public class SalesDiscountMatrixEntity : BaseEntity
    {
        public SalesDiscountMatrixEntity() : base()
        {

        }

        public string CustCategory { get; set; }
        public string InvCategory { get; set; }
        public decimal Discount { get; set; }
    }
}
