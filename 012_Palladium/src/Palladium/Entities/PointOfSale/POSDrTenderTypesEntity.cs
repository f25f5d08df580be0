using Palladium.Entities;
namespace Palladium.Entities.PointOfSale
{
    /// <summary>
    /// Links a tender type to a drawer, with IsUsed marking whether it is on for that drawer.
    /// </summary>
    public class POSDrTenderTypesEntity
    {
        /// <summary>
        /// Drawer Name
        /// </summary>
        public string DrawerName { get; set; }

        /// <summary>
        /// Tender Type
        /// </summary>
        public string TenderTypeName { get; set; }

        /// <summary>
        /// Is Used
        /// </summary>
        public bool IsUsed { get; set; }

    }
}
