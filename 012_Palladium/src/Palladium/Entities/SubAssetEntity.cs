/*
 * Pairs an AssetCode with a SubAssetCode.
 */
namespace Palladium.Entities
{
  public class SubAssetEntity : BaseEntity
  {
    public string AssetCode { get; set; }
    public string SubAssetCode { get; set; }
  }
}
