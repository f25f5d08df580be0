using System;

namespace Palladium.Entities.PointOfSale
{
    /// <summary>
    /// Carries the values passed when a drawer is assigned to a user.
    /// </summary>
    public class POSDrawerAssignHelper
    {
        /// <summary>
        /// Cash Tender Type
        /// </summary>
        public string CashTender { get; set; }

        /// <summary>
        /// Drawer Name
        /// </summary>
        public string DrawerName { get; set; }

        /// <summary>
        /// Open Cash Value
        /// </summary>
        public decimal OpenCash { get; set; }

        /// <summary>
        /// Session ID
        /// </summary>
        public Guid SessionID { get; set; }

        /// <summary>
        /// Assigned User Name
        /// </summary>
        public string AssignedUser { get; set; }

        /// <summary>
        /// Session Date
        /// </summary>
        public DateTime SessionDate { get; set; }

        /// <summary>
        /// Create User
        /// </summary>
        public string CreateUser { get; set; }

        /// <summary>
        /// Offline Terminal ID
        /// </summary>
        public int? OfflineTerminalId { get; set; }

        /// <summary>
        /// Profile Menu ID
        /// </summary>
        public int? ProfileMenuId { get; set; }

        /// <summary>
        /// Shortcutbar ID
        /// </summary>
        public int? ShortcutbarId { get; set; }

        /// <summary>
        /// Is Allow Change Users
        /// </summary>
        public bool IsAllowChangeUsers { get; set; }

        /// <summary>
        /// Drawer Session ID
        /// </summary>
        public Guid DrawerSessionId { get; set; }

    }
}
