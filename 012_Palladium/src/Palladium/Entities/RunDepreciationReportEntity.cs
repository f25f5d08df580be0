/*
 * Holds one asset row for a depreciation run report. Only dteDepreciateFrom is nullable; the
 * amounts default to 0.
 */
using System;

namespace Palladium.Entities
{
  public class RunDepreciationReportEntity
  {
    public string strAssetType { get; set; }
    public string strAssetCode { get; set; }
    public string strAssetDesc { get; set; }
    public decimal decQuantity { get; set; }
    public DateTime? dteDepreciateFrom { get; set; }
    public decimal decPurchasePrice { get; set; }
    public decimal decSalvageValue { get; set; }
    public decimal decReplacementValue { get; set; }
  }
}
