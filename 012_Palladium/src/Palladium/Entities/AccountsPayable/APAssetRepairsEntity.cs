/*
 * Holds one asset repair line as a plain data object on BaseEntity, with asset, vendor, document
 * and cost fields; only AssetRepairCost reports its changes, and Cost is a separate decimal.
 */
using System;


namespace Palladium.Entities.AccountsPayable
{
    public class APAssetRepairsEntity : BaseEntity
    {
        #region Public Properties

        public string AssetCode { get; set; }
        public string AssetDesc { get; set; }
        public string AssetTypeCode { get; set; }
        public decimal _assetRepairCost { get; set; }
        /// <summary>
        /// Notifies only when the new value differs, so assigning 5.00 over 5.00 raises nothing;
        /// writing the public _assetRepairCost directly changes the value with no notice at all.
        /// </summary>
        public decimal AssetRepairCost
        {
            get { return _assetRepairCost; }
            set
            {
                if (_assetRepairCost != value)
                {
                    _assetRepairCost = value;
                    OnPropertyChanged("AssetRepairCost");
                }
            }
        }
        public bool bitInactive { get; set; }
        public bool bitIsSubAsset { get; set; }
        public string lngID { get; set; }
        public DateTime? dteRepairDate { get; set; }
        public string CostCode { get; set; }
        public string VendNumber { get; set; }
        public string InvPDocID { get; set; }
        public decimal Cost { get; set; }

        public string AddInfo { get; set; }
        public string PartNumber { get; set; }
        public int LineNo { get; set; }

        #endregion
    }
}
