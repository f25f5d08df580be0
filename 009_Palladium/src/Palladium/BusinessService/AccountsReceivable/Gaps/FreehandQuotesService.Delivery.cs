using System.Linq;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class FreehandQuotesService
    {
        /// <summary>
        /// The delivery charge of a freehand quote: its lines go through the sales delivery cost
        /// rules as sales lines (part number, location, quantity, price and tax code).
        /// </summary>
        public DeliveryCostHelperEntity CalcDeliveryCostFreehand(CalcDeliveryCostHelperEntity calcDeliveryCostHelperEntity)
        {
            var salesLines = calcDeliveryCostHelperEntity.FreehandEntities
                .Select(l => new SalesEntity { Number = l.PartNumber, Location = l.Location, Qty = l.Qty, Price = l.Price, TaxCode = l.TaxCode })
                .ToList();
            return new SalesService().CalcDeliveryCost(calcDeliveryCostHelperEntity.SelectedDeliveryMethod, salesLines,
                calcDeliveryCostHelperEntity.CustName, calcDeliveryCostHelperEntity.LocationName, calcDeliveryCostHelperEntity.Weight,
                calcDeliveryCostHelperEntity.Volumetric, calcDeliveryCostHelperEntity.DeliveryCostList);
        }
    }
}
