/*
 * Names the application's 16 top-level areas, numbered 0 to 15 in listing order, each labelled
 * with its member name.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum MainForm
    {
        [Description("GeneralLedger")]
        GeneralLedger = 0,

        [Description("AccountsPayable")]
        AccountsPayable = 1,

        [Description("AccountsReceivable")]
        AccountsReceivable = 2,

        [Description("Inventory")]
        Inventory = 3,

        [Description("Warehouse")]
        Warehouse = 4,

        [Description("Manufacturing")]
        Manufacturing = 5,

        /// <summary>
        /// Its label "PointofSale" repeats the member name without spaces, as every label here
        /// does.
        /// </summary>
        [Description("PointofSale")]
        PointofSale = 6,

        [Description("Business")]
        Business = 7,

        [Description("SMS")]
        SMS = 8,

        [Description("FixedAssets")]
        FixedAssets = 9,

        [Description("Summary")]
        Summary = 10,

        [Description("ControlPanel")]
        ControlPanel = 11,

        [Description("Help")]
        Help = 12,

        [Description("MyWorkspace")]
        MyWorkspace = 13,

        [Description("Workshop")]
        Workshop = 14,
        /// <summary>
        /// CRM at 15 is the last member; a new area added after it leaves the other numbers
        /// unchanged.
        /// </summary>
        [Description("CRM")]
        CRM = 15
    }
}
