/*
 * Holds one usage reading for an asset over a years-and-months span, with a unit and FromField,
 * ToField and Total amounts. Total is stored as given, not computed from the other two.
 */
namespace Palladium.Entities
{
  public class AssetUsageEntity : BaseEntity
  {
    public long ID { get; set; }
    public string AssetCode { get; set; }
    public int? Years { get; set; }
    public int? Months { get; set; }
    public string Unit { get; set; }
    public decimal? FromField { get; set; }
    public decimal? ToField { get; set; }
    public decimal? Total { get; set; }
  }
}
