/*
 * Three plain data shapes for fixed assets: FixAssetEntity holds an asset's identity, quantity,
 * values, depreciation start, year and month, and cost-per-unit figures; RptAssetsPurchaseEntity
 * is just a code and description; RptAssetsPurchaseReportEntity is a flat purchase report row with
 * vendor, serial, tag and location. None of them compute anything, so totals such as decTotal are
 * only what callers store.
 */
using System;

namespace Palladium.Entities.FixedAssets
{
    /// <summary>
    /// Only this class derives from BaseEntity; the two report classes are plain objects.
    /// </summary>
    public class FixAssetEntity : BaseEntity
    {
        public string FixAssetName { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string strAssetType { get; set; }
        public string strAssetCode { get; set; }
        public string strAssetDesc { get; set; }
        public decimal decQuantity { get; set; }
        /// <summary>
        /// DateTime members read as DateTime.MinValue when no value is loaded.
        /// </summary>
        public DateTime dteDepreciateFrom { get; set; }
        public decimal decPurchasePrice { get; set; }
        public decimal decInsuredValue { get; set; }
        public decimal decSalvageValue { get; set; }
        public decimal decReplacementValue { get; set; }
        /// <summary>
        /// intYear and intMonth are stored apart from dteDepreciateFrom, and nothing keeps them in
        /// step with it.
        /// </summary>
        public int intYear { get; set; }
        public int intMonth { get; set; }
        public decimal decCost { get; set; }
        public decimal decTotal { get; set; }
        public string strUnit { get; set; }
        public string strCostType { get; set; }
        public decimal decCostPerUnit { get; set; }
        public decimal decUsageUOM { get; set; }
    }
    public class RptAssetsPurchaseEntity
    {
        public string strAssetCode { get; set; }
        public string strAssetDesc { get; set; }
    }

    public class RptAssetsPurchaseReportEntity
    {
        public string strAssetType { get; set; }
        public string strAssetCode { get; set; }
        public string strAssetDesc { get; set; }
        public decimal decQuantity { get; set; }
        public DateTime dtePurchaseDate { get; set; }
        public DateTime dteDepreciateFrom { get; set; }
        public decimal decPurchasePrice { get; set; }
        public decimal decInsuredValue { get; set; }
        public decimal decSalvageValue { get; set; }
        public decimal decReplacementValue { get; set; }
        public string strVendNumber { get; set; }
        public string strVendDesc { get; set; }
        public string strSerialNumber { get; set; }
        public string strTagNumber { get; set; }
        public string strLocation { get; set; }
    }
}
