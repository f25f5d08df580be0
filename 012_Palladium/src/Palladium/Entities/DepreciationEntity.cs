/*
 * Represents one debit or credit line for an asset's depreciation, linked to its source asset and
 * optionally to a list of related lines.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class DepreciationEntity : BaseEntity
    {
        public DepreciationEntity() { }
        /// <summary>
        /// Puts amount in Credit when isCredit is true and in Debit otherwise; the other side keeps
        /// its default of 0. For example, isCredit false with amount 250 gives Debit 250 and Credit
        /// 0. objAsset must be non-null, because AssetCode is read from it.
        /// </summary>
        public DepreciationEntity(DateTime date, string assetDescription, string assetType, string accountNumber, string accountDesc, bool isCredit, decimal amount, DepreciatableAssetEntity objAsset, List<DepreciationEntity> lstDepreciation = null)
        {
            TransactionDate = date;
            AssetType = assetType;
            AccountNumber = accountNumber;
            AccountDescription = accountDesc;
            IsCredit = isCredit;
            if (isCredit) { Credit = amount; }
            else { Debit = amount; }
            Asset = objAsset;
            // Stores the list reference as given; it is null when the argument is omitted.
            DepreciationList = lstDepreciation;
            AssetCode = objAsset.AssetCode;
            AssetDescription = assetDescription;
        }

        public string AccountDescription { get; set; }
        public string AccountNumber { get; set; }
        public string AssetCode { get; set; }
        public string AssetDescription { get; set; }
        public string AssetType { get; set; }
        public decimal Credit { get; set; }
        public decimal Debit { get; set; }
        public bool IsCredit { get; set; }
        public DateTime TransactionDate { get; set; }
        public DepreciatableAssetEntity Asset { get; set; }
        public List<DepreciationEntity> DepreciationList { get; set; }
    }



}
