/*
 * Holds a line number, a part number and a unit, with IsNew starting as false.
 */
namespace Palladium.Entities
{
    public class UOMUnitEntity
    {
        public int LineNo { get; set; }

        public string PartNumber { get; set; }

        public string Unit { get; set; }

        public bool IsNew { get; set; } = false;
    }
}
