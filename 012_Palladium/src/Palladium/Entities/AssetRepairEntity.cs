/*
 * Holds one repair or cost line for an asset: date, cost code, vendor, document reference, amount,
 * part number and line number.
 */
using System;

namespace Palladium.Entities
{
  public class AssetRepairEntity : BaseEntity
  {
    public Int64 ID { get; set; }
    public String AssetCode { get; set; }
    public DateTime? RepairDate { get; set; }
    public String CostCode { get; set; }
    public String VendNumber { get; set; }
    public String InvPDocID { get; set; }
    public Decimal? Cost { get; set; }
    public String AddInfo { get; set; }
    public String PartNumber { get; set; }
    public Int32? LineNo { get; set; }
    /// <summary>
    /// A plain int, so it reads 0 until set.
    /// </summary>
    public int intAssetCostType { get; set; }
  }
}
