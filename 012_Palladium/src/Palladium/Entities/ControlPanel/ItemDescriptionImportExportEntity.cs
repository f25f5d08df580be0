/*
 * Pairs a part number with its current and new description for import or export.
 */
namespace Palladium.Entities.ControlPanel
{
    public class ItemDescriptionImportExportEntity
    {
        public string PartNumber { get; set; }
        public string PartDescription { get; set; }
        public string NewPartDescription { get; set; }
    }
}
