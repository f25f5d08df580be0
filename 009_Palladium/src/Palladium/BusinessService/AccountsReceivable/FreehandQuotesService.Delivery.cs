using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Model;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class FreehandQuotesService
    {
        /// <summary>
        /// The delivery charge of a freehand quote and its tax, by the sales rules: the given
        /// delivery cost lines re-taxed when there are any, else the delivery method's rate bands
        /// (one charge per rate service, raised to its minimum charge). Pallet billing (7) charges
        /// nothing when the quote holds no pallet item. No delivery method, no charge.
        /// </summary>
        public DeliveryCostHelperEntity CalcDeliveryCostFreehand(CalcDeliveryCostHelperEntity calcDeliveryCostHelperEntity)
        {
            var result = new DeliveryCostHelperEntity { DelCostValue = 0, DelCostVat = 0 };
            var request = calcDeliveryCostHelperEntity;
            if (string.IsNullOrEmpty(request.SelectedDeliveryMethod))
            {
                return result;
            }
            var lines = request.FreehandEntities ?? new List<FreehandQuotesEntity>();
            var partNumbers = string.Join(",", lines.Where(l => !string.IsNullOrEmpty(l.PartNumber)).Select(l => l.PartNumber));
            var items = partNumbers.Length == 0 ? new List<InvEntity>()
                : ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetInvData", new List<SqlParameter> { new SqlParameter("PartNumberList", partNumbers) }).ConvertToList<InvEntity>().ToList();
            decimal totalQty = lines.Where(l => items.Any(i => i.PartNumber == l.PartNumber)).Sum(l => l.Qty);
            decimal palletQty = lines.Where(l => items.Any(i => i.PartNumber == l.PartNumber && i.IsPallet)).Sum(l => l.Qty);
            decimal distance = _dBContext.Repository<tblCustomerLoc>().Table()
                .Where(c => c.strCustName == request.CustName && c.strLocName == request.LocationName).Select(c => (decimal?)c.decDistance).FirstOrDefault() ?? 0;

            var commonService = new CommonService("", false);
            void AddCharge(string partNumber, string taxCode, decimal amount)
            {
                var tax = commonService.PopulateTaxObjectIfNull(null, partNumber, taxCode, amount, null, request.CustName);
                if (tax != null)
                {
                    result.DelCostValue += tax.ReturnSubTotal();
                    result.DelCostVat += tax.ReturnTotalTax();
                }
            }

            if (request.DeliveryCostList != null && request.DeliveryCostList.Count > 0)
            {
                foreach (var cost in request.DeliveryCostList.Where(c => c.IsInclude))
                {
                    AddCharge(cost.PartNumber, cost.TaxCode, cost.BillingMethod == 7 && palletQty == 0 ? 0 : cost.DeliveryCost);
                }
                return result;
            }

            var rates = GetDeliveryMethodRateBillingFreehand(request.SelectedDeliveryMethod).ToList();
            // Consecutive bands of one rate service (part, billing method, minimum, tax code) add up to one charge.
            int start = 0;
            while (start < rates.Count)
            {
                var first = rates[start];
                int end = start;
                decimal charge = 0;
                while (end < rates.Count && rates[end].PartNumber == first.PartNumber && rates[end].BillingMethods == first.BillingMethods
                       && rates[end].MinCharge == first.MinCharge && rates[end].TaxCode == first.TaxCode)
                {
                    charge += DeliveryRateAmount(rates[end], request.Weight, request.Volumetric, totalQty, distance, palletQty);
                    end++;
                }
                charge = first.BillingMethods == 7 && palletQty == 0 ? 0 : (charge > first.MinCharge ? charge : first.MinCharge);
                AddCharge(first.PartNumber, first.TaxCode, charge);
                start = end;
            }
            return result;
        }

        /// <summary>
        /// What one rate band charges: billing method 1 its amount; 2 by mass (the band's upper
        /// bound excluded), 3 by volumetric weight, 4 by the greater of the two, 5 by order units,
        /// 6 by distance, 7 by pallets; within the band a fixed rate (type 2) charges its amount and
        /// a rate per unit (type 3) the amount times the measure.
        /// </summary>
        private static decimal DeliveryRateAmount(DisplayDeliveryMethodRateServicesAndBillingEntity rate, decimal weight, decimal volumetric,
            decimal totalQty, decimal distance, decimal palletQty)
        {
            decimal measure;
            switch (rate.BillingMethods)
            {
                case 1:
                    return rate.Amount;
                case 2:
                    if (weight >= rate.To) return 0;
                    measure = weight;
                    break;
                case 3:
                    measure = volumetric;
                    break;
                case 4:
                    measure = volumetric >= weight ? volumetric : weight;
                    break;
                case 5:
                    measure = totalQty;
                    break;
                case 6:
                    measure = distance;
                    break;
                case 7:
                    if (palletQty == 0) return 0;
                    measure = palletQty;
                    break;
                default:
                    return 0;
            }
            if (measure < rate.From || measure > rate.To)
            {
                return 0;
            }
            return rate.DeliveryRateType == 2 ? rate.Amount : rate.DeliveryRateType == 3 ? rate.Amount * measure : 0;
        }
    }
}
