/*
 * Bundles the inputs for a delivery cost calculation: the chosen delivery method, sales and
 * freehand quote lines, customer and location names, weight and volumetric figures, and the
 * candidate delivery cost rows.
 */
using NorreLio.Obberen.Common.Tax;
using System.Collections.Generic;

namespace Palladium.Entities.CommonEntity
{
    public class CalcDeliveryCostHelperEntity
    {
        public string SelectedDeliveryMethod { get; set; }
        public List<SalesEntity> SalesEntities { get; set; }
        public string CustName { get; set; }
        public string LocationName { get; set; }
        public decimal Weight { get; set; }
        public decimal Volumetric { get; set; }
        public List<AccountsReceivable.DeliveryCostsEntity> DeliveryCostList { get; set; }
        public List<FreehandQuotesEntity> FreehandEntities { get; set; }
        /// <summary>
        /// Starts as null, so any code reading it must handle the unset case.
        /// </summary>
        public clTaxExemptions CustomerExemptions { get; set; } = null;
    }
}
