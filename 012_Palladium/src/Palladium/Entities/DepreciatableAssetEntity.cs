/*
 * Gathers per-asset depreciation inputs: depreciable value and start date, account numbers and
 * descriptions, the type Code, and five numbered depreciation codes, each with an UpdateGLCode
 * flag. Unlike AssetTypeEntity, the flags and DepreciateFrom are not nullable, so unset ones read
 * false and DateTime.MinValue.
 */
using System;

namespace Palladium.Entities
{
  public class DepreciatableAssetEntity : BaseEntity
  {
    public string AccumulatedAccDesc { get; set; }
    public bool UpdateGLCode1 { get; set; }
    public bool UpdateGLCode2 { get; set; }
    public bool UpdateGLCode3 { get; set; }
    public bool UpdateGLCode4 { get; set; }
    public bool UpdateGLCode5 { get; set; }
    public decimal DepreciableValue { get; set; }
    public string DepreciationDesc { get; set; }
    public DateTime DepreciateFrom { get; set; }
    public string DepAccNo { get; set; }
    public string ExpAccNo { get; set; }
    public string AssetCode { get; set; }
    public string Code { get; set; }
    public string DepreciationCode1 { get; set; }
    public string DepreciationCode2 { get; set; }
    public string DepreciationCode3 { get; set; }
    public string DepreciationCode4 { get; set; }
    public string DepreciationCode5 { get; set; }
  }
}
