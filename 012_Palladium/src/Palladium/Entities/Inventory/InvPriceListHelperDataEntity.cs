/*
 * Bundles the options and data that travel together when a price list is set up or updated: the
 * price list and its related records, several collections of per-item pricing rows, selection and
 * link flags, chosen levels and markups, and validation message text. No property raises change
 * notifications, and the class initialises nothing, so every collection and entity reference
 * starts null.
 */
using System;
using System.Collections.ObjectModel;

namespace Palladium.Entities.Inventory
{
    public class InvPriceListHelperDataEntity:BaseEntity
    {
        public InvPriceListHelperDataEntity():base()
        {

        }
        public int RecordCount { get; set; }
        public int PriceListType { get; set; }
        public decimal decPercentage { get; set; }
        public int RoundPrices { get; set; }
        public bool bitUpdateSellingPrice { get; set; }
        public bool bitOnlySellingPriceIncrease { get; set; }
        public bool bitShowZeroSellingPrice { get; set; }
        /// <summary>
        /// Nullable, so the absence of a linked price list reads as null, unlike uidValueBasedID
        /// below, which starts as Guid.Empty.
        /// </summary>
        public Guid? LinkPricelistId { get; set; }

        public InvBasePricelistDataEntity InvBasePricelistDataEntityData { get; set; }

        public InvPriceListsEntity InvPriceListsEntityData { get; set; }

        /// <summary>
        /// Every ObservableCollection here holds InvPriceListPricingHelperEntity rows; a caller
        /// must assign a collection before adding to it, because the class creates none.
        /// </summary>
        public ObservableCollection<InvPriceListPricingHelperEntity> InvPriceListPricingHelperEntityData { get; set; }

        public ObservableCollection<InvPriceListPricingHelperEntity> LinkPriceListByCategoryItemList { get; set; }

        public bool IsNotLinkToOtherPriceListByCategoryOrItem { get; set; }

        public bool IsPromotionalDataAvailable { get; set; }

        public bool IsCashOnTenderDataAvailable { get; set; }

        public bool IsInsert { get; set; }

        public ObservableCollection<InvPriceListPricingHelperEntity> InvPriceListPricingCopyDataList { get; set; }

        public ObservableCollection<InvPriceListPricingHelperEntity> InvPriceListSpecialPricingDataList { get; set; }

        public ObservableCollection<InvPriceListPricingHelperEntity> InvPriceListCashOnTenderDataList { get; set; }

        public ObservableCollection<InvPriceListPricingHelperEntity> PriceListByCategoryItemList { get; set; }

        public ObservableCollection<InvPriceListPricingHelperEntity> PriceListByItemList { get; set; }

        /// <summary>
        /// Separate from PriceListType above; both are ints, and the class keeps no link between
        /// them.
        /// </summary>
        public int intPricelistType { get; set; }

        public Guid uidValueBasedID { get; set; }

        public ObservableCollection<InvPriceListPricingHelperEntity> InvPricelistCatBuyoutDataList { get; set; }

        public string PriceLevelType_Fixed { get; set; }

        public string PriceLevelWillBe_Increase { get; set; }

        public string PriceList { get; set; }

        public string UserName { get; set; }

        public string Flag { get; set; }

        public string PriceListTag { get; set; }

        public bool IsLinkSpecificItemsChecked { get; set; }

        public bool IsSpecificItemsChecked { get; set; }

        public bool IsAllItemsChecked { get; set; }

        public bool IsLinkAllItemsChecked { get; set; }

        public bool IsLinkByCategoryChecked { get; set; }

        public bool IsLinkByItemChecked { get; set; }

        public string PriceLevelType_PerItem { get; set; }

        public string SelectedLinkPriceLevelType { get; set; }

        public string SelectedPriceLevelType { get; set; }

        public string SelectedPriceLevel { get; set; }

        public string SelectedPriceList { get; set; }

        /// <summary>
        /// ValidationException and Exception hold text, not exception objects.
        /// </summary>
        public string ValidationException { get; set; }

        public string Exception { get; set; }

        public decimal LinkMarkupPrice { get; set; }

        public decimal MarkupPrice { get; set; }

        public string ValidationMsgBothPricelevelAndMarkupForPerItem { get; set; }

        public string ValidationMsgPriceLevelForPerItem { get; set; }

        public string ValidationMsgMarkupPriceForPerItem { get; set; }

        public string ValidationMsgMarkupPriceForFixedPer { get; set; }

        public InvPriceListsByDateEntity InvPriceListsByDate { get; set; }

        /// <summary>
        /// StartDate and EndDate read DateTime.MinValue until set, and they are not kept in step
        /// with the StartDate and FinishDate on InvPriceListsByDate.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public bool IsNew { get; set; }

        public bool IsReturn { get; set; }
    }
}
