/*
 * Holds process-wide static state that callers read and write directly: cached inventory, vendor,
 * customer and employee lists, the current inventory filter values, ledger account details keyed
 * by string, per-location counts and tax names. Nothing here loads or refreshes these values.
 * ClearInvSettings resets only the inventory-settings flag and its dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Palladium.Entities;
using Palladium.Common.Enums;
namespace Palladium.Common.Helpers
{
    public static class InteropHelper
    {
        #region Invventory List Selection

        /// <summary>
        /// These lists start as null, unlike the dictionaries below, so readers must check for null
        /// before using them.
        /// </summary>
        public static List<object> InvType = null;

        public static List<InventoryEntity> InvLists = null;
        public static List<InventoryEntity> InvFilteredLists = null;
        public static List<InvCustVendPartialEntity> InvVendLists = null;
        public static List<InvCustVendPartialEntity> InvCustLists = null;
        public static List<InvCustVendPartialEntity> InvEmpLists = null;
        #endregion

        /// <summary>
        /// Replaces dicInvSettings with a new empty dictionary rather than clearing it, so any code
        /// still holding the old instance keeps its entries.
        /// </summary>
        public static void ClearInvSettings()
        {
            IsUsedInvSettings = false;
            dicInvSettings = new Dictionary<string, InvSettings>();
        }

        public static string SQLCnnString = "";

        public static Dictionary<string, GLEntry> GLExists = new Dictionary<string, GLEntry>();

        /// <summary>
        /// Because this is a struct, a value read from GLExists is a copy; changing it does not
        /// update the dictionary until it is stored back under its key.
        /// </summary>
        public struct GLEntry
        {
            public int AccType { get; set; }
            public int GroupCode { get; set; }
            public bool IsRecon { get; set; }
            public string strCurrency { get; set; }
        }
        public static DateTime? ListsDate = null;
        public static string PriceList = string.Empty;
        public static bool IsCache = false;
        public static bool IsUsedInvSettings = false;

        #region CustVendor
        public static int LastCustVendIndex = 0;
        #endregion
        #region Inventory

        public static InventoryTypeFind invToFind = InventoryTypeFind.ItemService;
        public static string Vendor = string.Empty;
        public static bool VendorCache = false;
        public static string Employee = string.Empty;
        public static string Category = string.Empty;
        public static string SubCategory = string.Empty;
        public static string SubCategoryGroup = string.Empty;
        public static string Location = string.Empty;
        public static Dictionary<string, bool> LocationStuff = new Dictionary<string, bool>();
        #endregion
        public static Dictionary<string, int> LocationCount = new Dictionary<string, int>();
        public static Dictionary<string, int> LocationUserCount = new Dictionary<string, int>();
        public static Dictionary<string, InvSettingsEntity> InvSettings = new Dictionary<string, InvSettingsEntity>();
        public static Dictionary<string, string> TaxName = new Dictionary<string, string>();

        /// <summary>
        /// The value type here is the InvSettings class declared below, not the InvSettings field
        /// above, which holds InvSettingsEntity values.
        /// </summary>
        public static Dictionary<string, InvSettings> dicInvSettings = new Dictionary<string, InvSettings>();
    }

    public class InvSettings
    {
        public bool UseMarginPerc { get; set; }
        public decimal MinMarginPerc { get; set; }
        public int InvAlertOnMinMarginPerc { get; set; }
        public decimal StandardCost { get; set; }
        public decimal LastPPUnit { get; set; }
    }
}
