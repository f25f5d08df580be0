/*
 * Records one edit to a depreciation history row: who made it and when, the asset and depreciation
 * date, and the old and new amount for each of the five numbered values. This allows a change to
 * be compared value by value.
 */
using System;

namespace Palladium.Entities
{
  public class DepreciationHistoryTrackingEntity
  {
    public long lngDepreciationHistoryTrackID { get; set; }
    public DateTime EditedDateTime { get; set; }
    public string UserName { get; set; }
    public string AssetCode { get; set; }
    public DateTime? DepreciationDate { get; set; }
    public decimal OtherValue1_OldValue { get; set; }
    public decimal OtherValue1_NewValue { get; set; }
    public decimal OtherValue2_OldValue { get; set; }
    public decimal OtherValue2_NewValue { get; set; }
    public decimal OtherValue3_OldValue { get; set; }
    public decimal OtherValue3_NewValue { get; set; }
    public decimal OtherValue4_OldValue { get; set; }
    public decimal OtherValue4_NewValue { get; set; }
    public decimal OtherValue5_OldValue { get; set; }
    public decimal OtherValue5_NewValue { get; set; }
    public Int32 Type { get; set; }
  }
}
