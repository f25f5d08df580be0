using System.ComponentModel.DataAnnotations;
namespace Palladium.Entities.PointOfSale
{
    /// <summary>
    /// Drawer status lookup result. The session id is a string here, not a Guid as on
    /// POSDrawersEntity.
    /// </summary>
    public class POSDrsStatusHelperEnity
    {
        /// <summary>
        /// POS Drawer Status
        /// </summary>
        public int POSDrawerStatus { get; set; }

        /// <summary>
        /// POS Drawer Session ID
        /// </summary>
        public string POSDrawerSessionID { get; set; }

        /// <summary>
        /// Drawer Name
        /// </summary>
        public string DrawerName { get; set; }

        /// <summary>
        /// Terminal
        /// </summary>
        public string Terminal { get; set; }
    }
}
