using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    /// <summary>
    /// A serviceable item: the row its procedures return and the item the client saves.
    /// </summary>
    public class ServiceableItemsEntity
    {
        public string ServiceableItemCode { get; set; }
        public string ServiceableItemName { get; set; }
        public long ServiceableItemTypeId { get; set; }
        public string ServiceableItemDescription { get; set; }
        public string OwnerCode { get; set; }
        public string CustomerCode { get; set; }
        public string OwnerDetails { get; set; }
        public string CustomerDetails { get; set; }
        public bool IsInternalAsset { get; set; }
        public string AssetNumber { get; set; }
        public string AssetServiceCostAccount { get; set; }
        public bool IsInactive { get; set; }
        public DateTime CreatedDate { get; set; }
        public byte[] ServiceableItemImage { get; set; }
        public DateTime? LastServiceDate { get; set; }
        public DateTime? NextServiceDate { get; set; }
        public string ShipTo { get; set; }
        public string AddInfo { get; set; }
        public List<ImageDataEntity> ServiceableItemImageList { get; set; } = new List<ImageDataEntity>();
    }

    /// <summary>
    /// A serviceable item type (tblWSServiceableItemType).
    /// </summary>
    public class ServiceableItemTypesEntity
    {
        public long ServiceableItemTypeId { get; set; }
        public string ServiceableItemTypeCode { get; set; }
        public string ServiceableItemTypeDescription { get; set; }
        public bool IsInactive { get; set; }
        public decimal FrequencyOfService { get; set; }
    }

    /// <summary>
    /// One image of a serviceable item (tblWSServiceableItemImg).
    /// </summary>
    public class ServiceableItemImgEntity
    {
        public int ImageID { get; set; }
        public string ServiceableItemCode { get; set; }
        public byte[] ImageData { get; set; }
        public bool IsDefaultImage { get; set; }
    }

    /// <summary>
    /// One row of a serviceable item's history (procedure GetHistoryOfServiceableItem).
    /// </summary>
    public class ServiceableItemHistoryEntity
    {
    }
}
