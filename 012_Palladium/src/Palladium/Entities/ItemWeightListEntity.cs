/*
 * Plain holder of a part's weight, volumetric figure, unit and summary flag, with no notification.
 */
namespace Palladium.Entities
{
    public class ItemWeightListEntity
    {
        public string PartNumber { get; set; }
        public string PartDescription { get; set; }
     
        public decimal Weight { get; set; }
        public decimal Volumetric { get; set; }
        public string Unit { get; set; }
        public bool IsSummary { get; set; }
    }
}
