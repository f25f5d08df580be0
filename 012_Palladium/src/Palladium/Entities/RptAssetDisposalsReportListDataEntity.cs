/*
 * Holds one row of asset disposal report data: the asset's type, code, description and quantity,
 * its start date and value figures, the disposal code, description and amount, and the profit and
 * accumulated depreciation. Nothing is nullable, so unset numbers read 0 and an unset date reads
 * DateTime.MinValue.
 */
using System;

namespace Palladium.Entities
{
    public class RptAssetDisposalsReportListDataEntity : BaseEntity
    {
        public string strAssetType { get; set; }
        public string strAssetCode { get; set; }
        public string strAssetDesc { get; set; }
        public decimal decQuantity { get; set; }
        public DateTime dteDepreciateFrom { get; set; }
        public decimal decPurchasePrice { get; set; }
        public decimal decInsuredValue { get; set; }
        public decimal decSalvageValue { get; set; }
        public decimal decReplacementValue { get; set; }
        public string strDisposalCode { get; set; }
        public string strDisposalDesc { get; set; }
        public decimal decDisposalAmount { get; set; }
        public decimal decProfit { get; set; }
        public decimal decAccumulatedDepreciation { get; set; }
    }
}
