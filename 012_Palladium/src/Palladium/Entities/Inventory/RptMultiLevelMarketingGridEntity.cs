/*
 * Holds one customer's name, description, currency and total for the multi-level marketing grid.
 */
namespace Palladium.Entities.Inventory
{
    public class RptMultiLevelMarketingGridEntity
    {
       
        public string strCustName { get; set; }
        public string strCustDesc { get; set; }
        public string strCurrency { get; set; }
        public decimal total { get; set; }

    }
}
