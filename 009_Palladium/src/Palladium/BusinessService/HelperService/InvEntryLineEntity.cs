/*
 * Carries one inventory entry line: part, location, quantities, costs and prices, on-hand quantity
 * and value, four accounts each with an operating and a credit flag, and the amounts computed for
 * them; Type is held as a byte and classified the same way as the enum-typed bin line.
 */
using System;
using NorreLio.Obberen.Common.Settings;

namespace Palladium.BusinessService.HelperService
{
    public class InvEntryLineEntity
    {

        public bool SpecifyValue;
        public decimal SpecifiedValue;

        public string PartNumber { get; set; }
        public string Location { get; set; }
        public decimal Qty { get; set; }
        public int LineNo { get; set; }
        public decimal BuyUnitCost { get; set; }
        public decimal SellingPrice { get; set; }
        public decimal LastReceivedCost { get; set; }
        public bool DiscountTax;
        public decimal StandardCost;
        public byte Type { get; set; }
        public bool AutoBuild { get; set; }
        public bool ZeroStockValue;
        public decimal OnHandQty { get; set; }
        public decimal OnHandValue { get; set; }

        public bool ReversingDeliveryAdvice;
        public bool ReturnStock;


        public string AssetAccount { get; set; }
        /// <summary>
        /// The four IsCredit flags all start true, so each amount counts as a credit until a caller
        /// sets its flag false.
        /// </summary>
        public bool AmountAssetIsCredit = true;

        public string RevenueAccount { get; set; }
        public bool RevenueAccountIsOperating;
        public bool AmountRevenueIsCredit = true;

        public string ExpenseAccount { get; set; }
        public bool ExpenseAccountIsOperating;
        public bool AmountExpIsCredit = true;

        public string VarianceAccount { get; set; }
        public bool VarianceAccountIsOperating;
        public bool AmountVarianceIsCredit = true;


        public decimal LPPPerStockUnit { get; set; }

        public decimal AmountAsset;
        public decimal AmountRevenue;
        public decimal AmountExp { get; set; }
        public decimal AmountVariance;
        public decimal AmountCOGS;


        public int MainLineNo { get; set; }

        /// <summary>
        /// The enum values are cast to byte for comparison; any byte other than the two product
        /// types, including values with no enum member, counts as a service.
        /// </summary>
        public bool IsService()
        {
            return Type != (byte)NorreLio.Obberen.Common.Settings.mEnums.PL_InvItemType.InventoryPart
                && Type != (byte)NorreLio.Obberen.Common.Settings.mEnums.PL_InvItemType.NonInventoryProduct;
        }
        public bool IsBuyout()
        {
            return Type == (byte)NorreLio.Obberen.Common.Settings.mEnums.PL_InvItemType.NonInventoryProduct;
        }
    }
}
