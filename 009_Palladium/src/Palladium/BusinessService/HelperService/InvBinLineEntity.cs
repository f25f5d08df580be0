/*
 * Holds one line's part, location, quantities, line numbers, bin ID and item type, and classifies
 * that type: an InventoryPart is neither service nor buyout, a NonInventoryProduct is a buyout,
 * and every other type counts as a service.
 */
using System;
using NorreLio.Obberen.Common.Settings;

namespace Palladium.BusinessService.HelperService
{
    public class InvBinLineEntity
    {
        public string PartNumber { get; set; }
        public string Location { get; set; }
        public decimal Qty { get; set; }
        public int LineNo { get; set; }
        public long BinId { get; set; }
        public decimal OnHandQty { get; set; }
        public mEnums.PL_InvItemType Type { get; set; }
        public bool AutoBuild { get; set; }
        public int MainLineNo { get; set; }

        public bool IsService()
        {
            return Type != mEnums.PL_InvItemType.InventoryPart
                && Type != mEnums.PL_InvItemType.NonInventoryProduct;
        }
        public bool IsBuyout()
        {
            return Type == mEnums.PL_InvItemType.NonInventoryProduct;
        }
    }
}
