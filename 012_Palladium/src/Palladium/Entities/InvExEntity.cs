/*
 * Plain record of a part number with a tax name and three decimals, Value, OnHand and Stock, each
 * stored independently.
 */
namespace Palladium.Entities
{
    public class InvExEntity : BaseEntity
    {
        #region Constructor

        public InvExEntity()
        {

        }

        #endregion Constructor

        #region Properties

        public string PartNumber { get; set; }
        public string TaxName { get; set; }
        public decimal Value { get; set; }
        public decimal OnHand { get; set; }
        public decimal Stock { get; set; }

        #endregion Properties
    }
}
