/*
 * Pairs an asset code with the date of its last depreciation.
 */
using System;

namespace Palladium.Entities
{
    public class AssetUpdateSetCustomEntity : BaseEntity
    {
        public DateTime lastDepreciationDate { get; set; }
        public string assetCode  { get; set; }
    }
}
