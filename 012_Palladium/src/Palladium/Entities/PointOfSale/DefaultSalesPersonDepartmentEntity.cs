/*
 * Holds five boolean settings and one decimal threshold, all false or zero until set; nothing here
 * links ARRequestVAT to ARMinValueForVAT.
 */
namespace Palladium.Entities.PointOfSale
{
    public class DefaultSalesPersonDepartmentEntity
    {
        public bool ARDefSP { get; set; }

        public bool POSEnableUDF { get; set; }

        public bool POSEnableUpsell { get; set; }

        public bool ARRequestVAT { get; set; }

        public decimal ARMinValueForVAT { get; set; }

        public bool ARReceiptsOnSalesOrder { get; set; }
    }
}
