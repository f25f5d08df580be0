/*
 * Defines an asset type: its code and description, ledger account numbers for depreciation,
 * expense, asset, repair and profit or loss on sale, and five numbered depreciation slots. Each
 * slot N has a DepreciationCodeN, an UpdateGLCodeN flag and an NBVDisplayN flag. These flags are
 * nullable, so an unset flag reads null, not false.
 */
using System;

namespace Palladium.Entities
{
    public class AssetTypeEntity : BaseEntity
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public String DepAccNo { get; set; }
        public String ExpAccNo { get; set; }
        public String AssetAccNo { get; set; }
        public String RepairAccNo { get; set; }
        public String ProfitLossOnSaleAccNo { get; set; }
        public String DepreciationCode1 { get; set; }
        public Boolean? UpdateGLCode1 { get; set; }
        public String DepreciationCode2 { get; set; }
        public Boolean? UpdateGLCode2 { get; set; }
        public String DepreciationCode3 { get; set; }
        public Boolean? UpdateGLCode3 { get; set; }
        public String DepreciationCode4 { get; set; }
        public Boolean? UpdateGLCode4 { get; set; }
        public String DepreciationCode5 { get; set; }
        public Boolean? UpdateGLCode5 { get; set; }
        public Boolean? Inactive { get; set; }
        public Boolean? NBVDisplay1 { get; set; }
        public Boolean? NBVDisplay2 { get; set; }
        public Boolean? NBVDisplay3 { get; set; }
        public Boolean? NBVDisplay4 { get; set; }
        public Boolean? NBVDisplay5 { get; set; }

        /// <summary>
        /// These are separate properties from DepAccNo and ExpAccNo; nothing here keeps the two
        /// pairs equal.
        /// </summary>
        public String DepreciationAccount { get; set; }
        public String ExpenseAccount { get; set; }
    }


}
