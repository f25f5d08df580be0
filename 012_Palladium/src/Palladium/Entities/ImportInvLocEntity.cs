/*
 * Holds one row pairing a part number with a location, account set and bin as plain properties,
 * with no change notification or checks.
 */
namespace Palladium.Entities
{
    public class ImportInvLocEntity : BaseEntity
    {
        public ImportInvLocEntity()
        {
        }

        public string PartNumber { get; set; }
        public string Description { get; set; }
        public string LocationName { get; set; }
        public string AccountSet { get; set; }
        public string BinLocation { get; set; }
        public bool InActive { get; set; }
        public bool DefaultLoc { get; set; }
        /// <summary>
        /// DefaultLoc and DefaultLocation are independent flags, so setting one leaves the other
        /// unchanged.
        /// </summary>
        public bool DefaultLocation { get; set; }
    }
}
