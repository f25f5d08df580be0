/*
 * Holds one depreciation history row for an asset: its date, five numbered values, a reference to
 * the AssetEntity, a MaxDate and the user name. Only the date is nullable.
 */
using System;

namespace Palladium.Entities
{
  public class DepreciationHistoryEntity
  {
    public long lngID { get; set; }
    public string strAssetCode { get; set; }
    public DateTime? dteDepreciationDate { get; set; }
    public decimal decOtherValue1 { get; set; }
    public decimal decOtherValue2 { get; set; }
    public decimal decOtherValue3 { get; set; }
    public decimal decOtherValue4 { get; set; }
    public decimal decOtherValue5 { get; set; }

    public virtual AssetEntity tblAsset { get; set; }

    public DateTime MaxDate { get; set; }

    public string UserName { get; set; }
  }
}
