using Palladium.Entities;
using System;

namespace Palladium.Entities.PointOfSale
{
    /// <summary>
    /// Drawer session row for lists and status screens; it raises change notices only for
    /// IsDrawerAssigned.
    /// </summary>
    public class POSDrawersEntity : BaseEntity
    {
        /// <summary>
        /// Drawer Name
        /// </summary>
        public string DrawerName { get; set; }
        /// <summary>
        /// Session ID
        /// </summary>
        public Guid SessionID { get; set; }

        /// <summary>
        /// Drawer Status
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// Session Date Time
        /// </summary>
        public DateTime SessionDate { get; set; }
        /// <summary>
        /// Text form of SessionDate kept apart from it; updating one does not update the other.
        /// </summary>
        public string SessionDateString { get; set; }


        /// <summary>
        /// Open Value
        /// </summary>
        public decimal OpenVal { get; set; }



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
        /// OfflineTerminalId of the Saved Computer
        /// </summary>
        public int? OfflineTerminalId { get; set; }

        /// <summary>
        /// Balance fields are plain properties, so bound views are not told when they change.
        /// </summary>
        public string AssignedUser { get; set; }
        public string Terminal { get; set; }
        public decimal CashBal { get; set; }
        public decimal CkBal { get; set; }
        public decimal CCBal { get; set; }
        public decimal GiftCouBal { get; set; }
        public decimal TotalSales { get; set; }
        public decimal TotalDrops { get; set; }
        public decimal CurrentVal { get; set; }
        public string CashBalWithCurrency { get; set; }
        public string TotalSalesWithCurrency { get; set; }

        /// <summary>
        /// This field is public, so writing it directly skips the change notice that the property
        /// sends.
        /// </summary>
        public bool _isDrawerAssigned = false;
        /// <summary>
        /// Setting this always raises PropertyChanged, even when the value is the same.
        /// </summary>
        public bool IsDrawerAssigned
        {
            get
            {
                return _isDrawerAssigned;
            }
            set
            {
                _isDrawerAssigned = value;
                OnPropertyChanged("IsDrawerAssigned");
            }
        }
        public string StatusText { get; set; }
        public string CashTender { get; set; }
        public decimal AccountBal { get; set; }

        // Close Drawer Summary Info
        public decimal CloseVal { get; set; }
        public decimal OvSht { get; set; }
        public decimal ActCloseVal { get; set; }
        public string DrawerGroup { get; set; }
    }
}
