using System;
using System.Collections.Generic;

namespace Palladium.Entities.PointOfSale
{
    /// <summary>
    /// Drawer setup row: allowed tender kinds, department and location, and its tender type list.
    /// </summary>
    public class POSDrawerEntity
    {
        /// <summary>
        /// Drawer Name
        /// </summary>
        public string DrawerName { get; set; }

        /// <summary>
        /// POS Drawer List Property.
        /// </summary>
        public List<POSDrTenderTypesEntity> pOSDrTenderTypesEntityList { get; set; }

        /// <summary>
        /// Property if Cash Allowed
        /// </summary>
        public string CashCheq { get; set; }

        /// <summary>
        /// Property if Credit Card is Allowed
        /// </summary>
        public string CreditCard { get; set; }

        /// <summary>
        /// Property if Gift Coupon is Allowed
        /// </summary>
        public string CoupGift { get; set; }
        
        /// <summary>
        /// Property if Over Short is allowed
        /// </summary>
        public string OverShort { get; set; }

        /// <summary>
        /// Property if Petty Cash is allowed
        /// </summary>
        public string PettyCash { get; set; }

        /// <summary>
        /// Property.
        /// </summary>
        public int? Dept { get; set; }

        /// <summary>
        /// Property.
        /// </summary>
        public string Department { get; set; }

        /// <summary>
        /// Property.
        /// </summary>
        public Guid? CenterID { get; set; }

        /// <summary>
        /// Accounts Receipt
        /// </summary>
        public string AccReceipt { get; set; }

        /// <summary>
        /// Customer Name.
        /// </summary>
        public string CustName { get; set; }
        /// <summary>
        /// Location Name.
        /// </summary>
        public string LocName { get; set; }

        /// <summary>
        /// PEDID
        /// </summary>
        public string PEDID { get; set; }

        /// <summary>
        /// Show Location, Department fields at POS Screen
        /// </summary>
        public bool PL_DepartmentsEnabled { get; set; }

        /// <summary>
        /// Update Line
        /// </summary>
        public DateTime RowUpdated { get; set; }

        /// <summary>
        /// OfflineTerminalId of Saved Computer
        /// </summary>
        public int? OfflineTerminalId { get; set; }
        /// <summary>
        /// DrawerGroup
        /// </summary>
        public string DrawerGroup { get; set; }
    }
}
