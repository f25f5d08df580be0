using System;
using System.Collections.Generic;

namespace Palladium.Common
{
    /// <summary>
    /// Shared URL Class
    /// </summary>
    public static partial class SharedURL
    {
        /// <summary>
        /// Get Journal Id for Delivery Advice
        /// </summary>
        public static string GetJournalIdDelivery => SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetJournalId";

        /// <summary>
        /// Get Pick Tickets Bin Data for Delivery Advice
        /// </summary>
        public static string GetPickTicketsBinData => SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetPickTicketsBinData";

        /// <summary>
        /// Get OrderDocDADTBin for Delivery Advice
        /// </summary>
        public static string GetOrderDocDADTBin => SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetOrderDocDADTBin";

        /// <summary>
        /// Update OrderDocDAPrint URL
        /// </summary>
        public static string UpdateOrderDocDAPrint => SharedConstants.WebAPIHostURL + "/DeliveryAdvice/UpdateOrderDocDAPrint";

        /// <summary>
        /// Update OrderDocDAEmail URL
        /// </summary>
        public static string UpdateOrderDocDAEmail => SharedConstants.WebAPIHostURL + "/DeliveryAdvice/UpdateOrderDocDAEmail";

        /// <summary>
        /// Get Price List By Doc Date for Delivery Advice
        /// </summary>
        public static string GetDeliveryAdvicePriceListByDocDate => SharedConstants.WebAPIHostURL + "/DeliveryAdvice/GetPriceListByDocDate";

        /// <summary>
        /// GetSalesRecurringData URL
        /// </summary>
        public static string GetSalesRecurringData => SharedConstants.WebAPIHostURL + "/SalesRE/GetSalesRecurringData";

        /// <summary>
        /// DeleteREEntry URL
        /// </summary>
        public static string DeleteREEntry => SharedConstants.WebAPIHostURL + "/SalesRE/DeleteREEntry";

        /// <summary>
        /// Get Sales Price data - Price Selection
        /// </summary>
        public static string GetSalesPriceData => SharedConstants.WebAPIHostURL + "/SalesPricePicker/GetSalesPriceData";

        /// <summary>
        /// GetUOMBaceUnitPriceData URL
        /// </summary>
        public static string GetUOMBaceUnitPriceData => SharedConstants.WebAPIHostURL + "/SalesPricePicker/GetSalesPriceData";

        /// <summary>
        /// Get Back Order Reasons data
        /// </summary>
        public static string GetSOReasons => SharedConstants.WebAPIHostURL + "/BackOrders/GetSOReasons";

        /// <summary>
        /// Get Inv Data For Sales Import
        /// </summary>
        public static string GetInvDataForSalesImport => SharedConstants.WebAPIHostURL + "/SalesItemImport/GetInvDataForSalesImport";

        /// <summary>
        /// Get Customer Name In Sales Import
        /// </summary>
        public static string GetCustomerNameInSalesImport => SharedConstants.WebAPIHostURL + "/SalesItemImport/GetCustomerName";

        /// <summary>
        /// GetCoOpts URL
        /// </summary>
        public static string GetCoOpts => SharedConstants.WebAPIHostURL + "/OrderItemImport/GetCoOpts";

        /// <summary>
        /// Get Doc Parcel Data
        /// </summary>
        public static string GetDocParcelData => SharedConstants.WebAPIHostURL + "/SalesInvoiceItemDetails/GetDocParcelData";
        /// <summary>
        /// Get Parcel Type Data
        /// </summary>
        public static string GetParcelTypeData => SharedConstants.WebAPIHostURL + "/SalesInvoiceItemDetails/GetParcelTypeData";

        /// <summary>
        /// Get Active Parcel Types
        /// </summary>
        public static string GetActiveParcelTypes => SharedConstants.WebAPIHostURL + "/SalesInvoiceItemDetails/GetActiveParcelTypes";

        /// <summary>
        /// Get Customer Desc
        /// </summary>
        public static string GetCustomerDesc => SharedConstants.WebAPIHostURL + "/SalesInvoiceItemDetails/GetCustomerDesc";

        /// <summary>
        /// Get Parcel Types
        /// </summary>
        public static string GetAllParcelTypes => SharedConstants.WebAPIHostURL + "/ParcelTypes/GetAllParcelTypes";

        /// <summary>
        /// Add Parcel Type
        /// </summary>
        public static string AddParcelType => SharedConstants.WebAPIHostURL + "/ParcelTypes/AddParcelType";

        /// <summary>
        /// Edit Parcel Type
        /// </summary>
        public static string EditParcelType => SharedConstants.WebAPIHostURL + "/ParcelTypes/EditParcelType";

        /// <summary>
        /// Delete Parcel Type
        /// </summary>
        public static string DeleteParcelType => SharedConstants.WebAPIHostURL + "/ParcelTypes/DeleteParcelType";

        /// <summary>
        /// GetAllSalesREBulkData URL
        /// </summary>
        public static string GetAllSalesREBulkData => SharedConstants.WebAPIHostURL + "/SalesREBulk/GetAllSalesREBulkData";

        /// <summary>
        /// GetSalesREBulkProcessData URL
        /// </summary>
        public static string GetSalesREBulkProcessData => SharedConstants.WebAPIHostURL + "/SalesREBulk/GetSalesREBulkProcessData";

        /// <summary>
        /// Get All Journal Codes
        /// </summary>
        public static string GetAllInvJournalCodes => SharedConstants.WebAPIHostURL + "/InvJournalCodes/GetAllInvJournalCodes";

        /// <summary>
        /// Add Journal
        /// </summary>
        public static string AddInvJournal => SharedConstants.WebAPIHostURL + "/InvJournalCodes/AddInvJournal";

        /// <summary>
        /// Edit Journal
        /// </summary>
        public static string EditInvJournal => SharedConstants.WebAPIHostURL + "/InvJournalCodes/EditInvJournal";

        /// <summary>
        /// Delete Journal
        /// </summary>
        public static string DeleteInvJournal => SharedConstants.WebAPIHostURL + "/InvJournalCodes/DeleteInvJournal";

        /// <summary>
        /// Get All Tax Defnitions
        /// </summary>
        public static string GetAllTaxDefNames => SharedConstants.WebAPIHostURL + "/InvJournalCodes/GetAllTaxDefNames";

        /// <summary>
        /// GetInvExempts URL
        /// </summary>
        public static string GetInvExempts => SharedConstants.WebAPIHostURL + "/InvJournalCodes/GetInvExempts";

        /// <summary>
        /// Get Journal codes data
        /// </summary>
        public static string GetJournalCodeData => SharedConstants.WebAPIHostURL + "/InvJournalCodes/GetJournalCodeData";

        /// <summary>
        /// Get Account Description
        /// </summary>
        public static string GetAccountDescription => SharedConstants.WebAPIHostURL + "/InvJournalCodes/GetAccountDescription";

        /// <summary>
        /// Get Inv Journal Code Builder data
        /// </summary>
        public static string GetInvJournalCodeBuilderData => SharedConstants.WebAPIHostURL + "/InvJournalCodes/GetInvJournalCodeBuilderData";

        /// <summary>
        /// Save Information
        /// </summary>
        public static string SaveInvJournalCodeBuilderData => SharedConstants.WebAPIHostURL + "/InvJournalCodes/SaveInvJournalCodeBuilderData";

        /// <summary>
        /// Exclude commission calculation
        /// </summary>
        public static string ExcludeJournalFromCommission => SharedConstants.WebAPIHostURL + "/InvJournalCodes/ExcludeJournalFromCommission";

        /// <summary>
        /// Get customer description
        /// </summary>
        public static string GetCustomerDescriptions => SharedConstants.WebAPIHostURL + "/SalesDocInfo/GetCustomerDescription";

        /// <summary>
        /// Get GetOverdueInvoices URL
        /// </summary>
        public static string GetOverdueInvoices => SharedConstants.WebAPIHostURL + "/SalesDocInfo/GetOverdueInvoices";

        /// <summary>
        /// Get get Open Orders URL
        /// </summary>
        public static string GetOpenOrders => SharedConstants.WebAPIHostURL + "/SalesDocInfo/GetOpenOrders";

        /// <summary>
        /// Get GetQuotes URL
        /// </summary>
        public static string GetQuotes => SharedConstants.WebAPIHostURL + "/SalesDocInfo/GetQuotes";

        /// <summary>
        /// Get FormLocation For EmailSalesDocInfo
        /// </summary>
        public static string GetFormLocationForEmailSalesDocInfo => SharedConstants.WebAPIHostURL + "/SalesDocInfo/GetFormLocationForEmailSalesDocInfo";

        /// <summary>
        /// GetLotOverUnder URL
        /// </summary>
        public static string GetLotOverUnder => SharedConstants.WebAPIHostURL + "/SerialNumbersPicker/GetLotOverUnder";

        /// <summary>
        /// GetInventorySerialLotExtData URL
        /// </summary>
        public static string GetInventorySerialLotExtData => SharedConstants.WebAPIHostURL + "/SerialNumbersPicker/GetInventorySerialLotExtData";

        /// <summary>
        /// GetSerialNumbersAlreadyExists URL
        /// </summary>
        public static string GetSerialNumbersAlreadyExists => SharedConstants.WebAPIHostURL + "/SerialNumbersPicker/GetSerialNumbersAlreadyExists";

        /// <summary>
        /// SerialNumberAllow URL
        /// </summary>
        public static string SerialNumberAllow => SharedConstants.WebAPIHostURL + "/SerialNumbersPicker/SerialNumberAllow";

        /// <summary>
        /// LotNumberAllow URL
        /// </summary>
        public static string LotNumberAllow => SharedConstants.WebAPIHostURL + "/SerialNumbersPicker/LotNumberAllow";

        /// <summary>
        /// Get LotNumberCount URL
        /// </summary>
        public static string GetLotNumberCount => SharedConstants.WebAPIHostURL + "/SerialNumbersPicker/GetLotNumberCount";

        /// <summary>
        /// GetInventoryLotExtForLotNumberAllow URL
        /// </summary>
        public static string GetInventoryLotExtForLotNumberAllow => SharedConstants.WebAPIHostURL + "/SerialNumbersPicker/GetInventoryLotExtForLotNumberAllow";

        /// <summary>
        /// GetInventorySerialType URL
        /// </summary>
        public static string GetInventorySerialType => SharedConstants.WebAPIHostURL + "/SerialNumbersPicker/GetInventorySerialType";

        /// <summary>
        /// GetInventoryLotType URL
        /// </summary>
        public static string GetInventoryLotType => SharedConstants.WebAPIHostURL + "/SerialNumbersPicker/GetInventoryLotType";

        /// <summary>
        /// Get Quantity From InvLotExt URL
        /// </summary>
        public static string GetQuantityFromInvLotExt => SharedConstants.WebAPIHostURL + "/SerialNumbersPicker/GetQuantityFromInvLotExt";

        /// <summary>
        /// Get DimensionsProfileLineCount URL
        /// </summary>
        public static string GetDimensionsProfileLineCount => SharedConstants.WebAPIHostURL + "/SerialNumbersPicker/GetDimensionsProfileLineCount";

        /// <summary>
        /// GetBinLocationData URL
        /// </summary>
        public static string GetBinLocationData => SharedConstants.WebAPIHostURL + "/SerialNumbersPicker/GetBinLocationData";

        /// <summary>
        /// GetSalesReserveNextDocNumbersSales URL
        /// </summary>
        public static string GetSalesReserveNextDocNumbersSales => SharedConstants.WebAPIHostURL + "/SalesReserve/GetNextDocNumbersSales";

        /// <summary>
        /// GetTerm URL
        /// </summary>
        public static string GetTerm => SharedConstants.WebAPIHostURL + "/SalesReserve/GetTerm";

        /// <summary>
        /// GetTenderTypesForSalesReserve URL
        /// </summary>
        public static string GetTenderTypesForSalesReserve => SharedConstants.WebAPIHostURL + "/SalesReserve/GetTenderTypesForSalesReserve";

        /// <summary>
        /// SaveSalesReserve URL
        /// </summary>
        public static string SaveSalesReserve => SharedConstants.WebAPIHostURL + "/SalesReserve/SaveSalesReserve";

        /// <summary>
        /// GetSalesReserveUseInvoiceData URL
        /// </summary>
        public static string GetSalesReserveUseInvoiceData => SharedConstants.WebAPIHostURL + "/SalesReserveUse/GetSalesReserveUseInvoiceData";

        /// <summary>
        /// GetSalesOrderReasonsData URL
        /// </summary>
        public static string GetSalesOrderReasonsData => SharedConstants.WebAPIHostURL + "/SalesOrderReasonCode/GetSalesOrderReasonsData";

        /// <summary>
        /// GetSalesDimensionsProfilesData URL
        /// </summary>
        public static string GetSalesDimensionsProfilesData => SharedConstants.WebAPIHostURL + "/SalesDimensionsPicker/GetSalesDimensionsProfilesData";

        /// <summary>
        /// GetDimProLinesData URL
        /// </summary>
        public static string GetDimProLinesData => SharedConstants.WebAPIHostURL + "/SalesDimensionsPicker/GetDimProLinesData";

        /// <summary>
        /// GetDefaultValuesDimProLines URL
        /// </summary>
        public static string GetDefaultValuesDimProLines => SharedConstants.WebAPIHostURL + "/SalesDimensionsPicker/GetDefaultValuesDimProLines";

        /// <summary>
        /// GetTaxRate URL
        /// </summary>
        public static string GetTaxRate => SharedConstants.WebAPIHostURL + "/PaymentPlan/GetTaxRate";

        /// <summary>
        /// PaymentPlanInsert Url
        /// </summary>
        public static string PaymentPlanInsert => SharedConstants.WebAPIHostURL + "/PaymentPlan/PaymentPlanInsert";

        /// <summary>
        /// GetCurrencySymbol Url
        /// </summary>
        public static string GetCurrencySymbol => SharedConstants.WebAPIHostURL + "/PaymentPlan/GetCurrencySymbol";

        /// <summary>
        /// Tender Types Url
        /// </summary>
        public static string GetTenderTypeForPaymentPlanDeposit => SharedConstants.WebAPIHostURL + "/PaymentPlanDeposit/GetTenderTypeForPaymentPlanDeposit";        

        /// <summary>
        /// Payment Plan Deposit
        /// </summary>
        public static string GetPaymentPlanDeposit=> SharedConstants.WebAPIHostURL + "/PaymentPlanDeposit/GetPaymentPlanDeposit";

        /// <summary>
        /// Tender Types
        /// </summary>
        public static string GetTenderTypeForSplitPayments => SharedConstants.WebAPIHostURL + "/SplitPayments/GetTenderTypeForSplitPayments";

        /// <summary>
        /// Get Invoice Document Split Payments
        /// </summary>
        public static string GetInvoiceDocSplitPmt => SharedConstants.WebAPIHostURL + "/SplitPayments/GetInvoiceDocSplitPmt";

        /// <summary>
        /// Get Advance Payment Value
        /// </summary>
        public static string GetAdvancePaymentValue => SharedConstants.WebAPIHostURL + "/SplitPayments/GetAdvancePaymentValue";

        /// <summary>
        /// Check Tender type Cash
        /// </summary>
        public static string CheckTenderTypeCash => SharedConstants.WebAPIHostURL + "/SplitPayments/CheckTenderTypeCash";

        /// <summary>
        /// Get Account Currency
        /// </summary>
        public static string GetAccountCurrency => SharedConstants.WebAPIHostURL + "/SplitPayments/GetAccountCurrency";
       
        //OptDocLines
        /// <summary>
        /// GetOptionalLineFields URL
        /// </summary>
        public static string GetOptionalLineFields => SharedConstants.WebAPIHostURL + "/OptDocLines/GetOptionalLineFields";

        /// <summary>
        /// GetOptionalLineFieldLists URL
        /// </summary>
        public static string GetOptionalLineFieldLists => SharedConstants.WebAPIHostURL + "/OptDocLines/GetOptionalLineFieldLists";

        /// <summary>
        /// GetDocuments URL
        /// </summary>
        public static string GetDocuments => SharedConstants.WebAPIHostURL + "/FileBrowser/GetDocuments";

        /// <summary>
        /// GetVendorEmail URL
        /// </summary>
        public static string GetVendorEmail => SharedConstants.WebAPIHostURL + "/FileBrowser/GetVendorEmail";

        /// <summary>
        /// GetCustomerEmail URL
        /// </summary>
        public static string GetCustomerEmail => SharedConstants.WebAPIHostURL + "/FileBrowser/GetCustomerEmail";

        /// <summary>
        /// SaveDocuments URL
        /// </summary>
        public static string SaveDocuments => SharedConstants.WebAPIHostURL + "/FileBrowser/SaveDocuments";

        //TaxCode
        /// <summary>
        /// Get TaxCodes By Journals
        /// </summary>
        public static string GetTaxCodesByJournals => SharedConstants.WebAPIHostURL + "/TaxCode/GetTaxCodesByJournals";

        /// <summary>
        /// Get TaxCode Definition By Code
        /// </summary>
        public static string GetTaxCodeDefinitionByCode => SharedConstants.WebAPIHostURL + "/TaxCode/GetTaxCodeDefinitionByCode";

        /// <summary>
        /// Get TaxCode By Name
        /// </summary>
        public static string GetTaxCodeByName => SharedConstants.WebAPIHostURL + "/TaxCode/GetTaxCodeByName";

        /// <summary>
        /// Get Inv Cat Sec Count
        /// </summary>
        public static string GetInvCatSecCount => SharedConstants.WebAPIHostURL + "/PriceCheck/GetInvCatSecCount";

        /// <summary>
        /// Get Customer Data
        /// </summary>
        public static string GetCustomerData => SharedConstants.WebAPIHostURL + "/PriceCheck/GetCustomerData";

        /// <summary>
        /// Get Customer Pricelist
        /// </summary>
        public static string GetCustomerPricelist => SharedConstants.WebAPIHostURL + "/PriceCheck/GetCustomerPricelist";

        /// <summary>
        /// Get Inventory Price Data
        /// </summary>
        public static string GetInventoryPriceData => SharedConstants.WebAPIHostURL + "/PriceCheck/GetInventoryPriceData";

        /// <summary>
        /// Get Inventory From Barcode
        /// </summary>
        public static string GetInventoryFromBarcode => SharedConstants.WebAPIHostURL + "/PriceCheck/GetInventoryFromBarcode";

        /// <summary>
        /// Get Related Company Inv
        /// </summary>
        public static string GetRelatedCompanyInv => SharedConstants.WebAPIHostURL + "/PriceCheck/GetRelatedCompanyInv";

        //InvLocation
        /// <summary>
        /// Get InvLocation Data
        /// </summary>
        public static string GetInvLocationData =>  SharedConstants.WebAPIHostURL + "/InvLocationPicker/GetInvLocationData";

        //InvVendor
        /// <summary>
        /// Get InvVendor Data
        /// </summary>
        public static string GetInvVendorData => SharedConstants.WebAPIHostURL + "/InvVendorPicker/GetInvVendorData";

        /// <summary>
        /// Delete InvVendor Item
        /// </summary>
        public static string DeleteInvVendorItem => SharedConstants.WebAPIHostURL + "/InvVendorPicker/DeleteInvVendorItem";

        /// <summary>
        /// Save InvVendor Item
        /// </summary>
        public static string SaveInvVendorItem => SharedConstants.WebAPIHostURL + "/InvVendorPicker/SaveInvVendorItem";

        /// <summary>
        /// Get Inventory Images
        /// </summary>
        public static string GetInventoryImages => SharedConstants.WebAPIHostURL + "/InventoryImages/GetInventoryImages";

        /// <summary>
        /// Get Inv Category List
        /// </summary>
        public static string GetInvCategoryList => SharedConstants.WebAPIHostURL + "/InvAdvanceSearch/GetInvCategoryList";

        /// <summary>
        /// GetInventorySearchData URL
        /// </summary>
        public static string GetInventorySearchData => SharedConstants.WebAPIHostURL + "/InvAdvanceSearch/GetInventorySearchData";

        /// <summary>
        /// Get Grid Inventory
        /// </summary>
        public static string GetGridInventory => SharedConstants.WebAPIHostURL + "/InvItems/GetGridInventory";

        /// <summary>
        /// Get Grid Inventory Journals
        /// </summary>
        public static string GetGridInventoryJournals => SharedConstants.WebAPIHostURL + "/InvItems/GetGridInventoryJournals";

        /// <summary>
        /// Get Grid Inventory Master
        /// </summary>
        public static string GetGridInventoryMaster => SharedConstants.WebAPIHostURL + "/InvItems/GetGridInventoryMaster";

        /// <summary>
        /// Get Inventory Location Details
        /// </summary>
        public static string GetInventoryLocationDetails => SharedConstants.WebAPIHostURL + "/InvItems/GetInventoryLocationDetails";

        /// <summary>
        /// Get Inventory Location Edit Details
        /// </summary>
        public static string GetInventoryLocationEditDetails => SharedConstants.WebAPIHostURL + "/InvItems/GetInventoryLocationEditDetails";

        /// <summary>
        /// Get Days Sales InStock By Number
        /// </summary>
        public static string GetDaysSalesInStockByNumber => SharedConstants.WebAPIHostURL + "/InvItems/GetDaysSalesInStockByNumber";

        /// <summary>
        /// Update Barcode
        /// </summary>
        public static string UpdateBarcode => SharedConstants.WebAPIHostURL + "/InvItems/UpdateBarcode";

        /// <summary>
        /// InvCostUpdater Data
        /// </summary>
        public static string GetInvCostUpdaterData => SharedConstants.WebAPIHostURL + "/InvItems/GetInvCostUpdaterData";

        /// <summary>
        /// Update InvCostData
        /// </summary>
        public static string UpdateInvCostData => SharedConstants.WebAPIHostURL + "/InvItems/UpdateInvCostData";

        /// <summary>
        /// Update Forecasting Information
        /// </summary>
        public static string UpdateForecastingInformation => SharedConstants.WebAPIHostURL + "/InvItems/UpdateForecastingInformation";

        /// <summary>
        /// Load Inv Forecasting Data
        /// </summary>
        public static string LoadInvForecastingData => SharedConstants.WebAPIHostURL + "/InvItems/LoadInvForecastingData";

        /// <summary>
        /// Get Warehouse Data
        /// </summary>
        public static string GetWarehouseData => SharedConstants.WebAPIHostURL + "/InvItems/GetWarehouseData";

        /// <summary>
        /// Get Inv Item Location
        /// </summary>
        public static string GetInvItemLocation => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemLocation";

        /// <summary>
        /// Get Inv Item Number Conv
        /// </summary>
        public static string GetInvItemNumberConv => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemNumberConv";

        /// <summary>
        /// Get Inv Serial Type List
        /// </summary>
        public static string GetInvSerialTypeList => SharedConstants.WebAPIHostURL + "/InvItems/GetInvSerialTypeList";

        /// <summary>
        /// GetInvList URL
        /// </summary>
        public static string GetInvList => SharedConstants.WebAPIHostURL + "/InvItems/GetInvList";

        /// <summary>
        /// Get Barcode Data
        /// </summary>
        public static string GetBarcodeData => SharedConstants.WebAPIHostURL + "/InvItems/GetBarcodeData";

        /// <summary>
        /// Insert InvItemEx
        /// </summary>
        public static string InsertInvItemEx => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvItemEx";

        /// <summary>
        /// Insert InvTaxes
        /// </summary>
        public static string InsertInvTaxes => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvTaxes";

        /// <summary>
        /// Insert InvData
        /// </summary>
        public static string InsertInvData => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvData";

        /// <summary>
        /// Insert InvTarget
        /// </summary>
        public static string InsertInvTarget => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvTarget";

        /// <summary>
        /// Delete InvPurchaseTarget
        /// </summary>
        public static string DeleteInvPurchaseTarget => SharedConstants.WebAPIHostURL + "/InvItems/DeleteInvPurchaseTarget";

        /// <summary>
        /// Insert InvUOMsData
        /// </summary>
        public static string InsertInvUOMsData => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvUOMsData";

        /// <summary>
        /// InvItemAddUOMsInPricelist Url
        /// </summary>
        public static string InvItemAddUOMsInPricelist => SharedConstants.WebAPIHostURL + "/InvItems/InvItemAddUOMsInPricelist";

        /// <summary>
        /// Delete InvTarget
        /// </summary>
        public static string DeleteInvTarget => SharedConstants.WebAPIHostURL + "/InvItems/DeleteInvTarget";

        /// <summary>
        /// InvItemDeleteUOMsInPricelist Url
        /// </summary>
        public static string InvItemDeleteUOMsInPricelist => SharedConstants.WebAPIHostURL + "/InvItems/InvItemDeleteUOMsInPricelist";

        /// <summary>
        /// Update Inv UOMs Data
        /// </summary>
        public static string UpdateInvUOMsData => SharedConstants.WebAPIHostURL + "/InvItems/UpdateInvUOMsData";

        /// <summary>
        /// Insert Inv PurchaseTarget
        /// </summary>
        public static string InsertInvPurchaseTarget => SharedConstants.WebAPIHostURL + "/InvItem/InsertInvPurchaseTarget";

        /// <summary>
        /// Insert Inv Item Tax
        /// </summary>
        public static string InsertInvItemTax => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvItemTax";

        /// <summary>
        /// Get Inv Item Data
        /// </summary>
        public static string GetInvItemData => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemData";

        /// <summary>
        /// Get Inv UOMsBarcode Data
        /// </summary>
        public static string GetInvUOMsBarcodeData => SharedConstants.WebAPIHostURL + "/InvItems/GetInvUOMsBarcodeData";

        /// <summary>
        /// Get InvItemVendorData
        /// </summary>
        public static string GetInvItemVendorData => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemVendorData";

        /// <summary>
        /// Get Count Cleared Data
        /// </summary>
        public static string GetCountClearedData => SharedConstants.WebAPIHostURL + "/InvItems/GetCountClearedData";

        /// <summary>
        /// Get Inv Item Option Fields
        /// </summary>
        public static string GetInvItemOptionFields => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemOptionFields";

        /// <summary>
        /// Update Inv Ext Data
        /// </summary>
        public static string UpdateInvExtData => SharedConstants.WebAPIHostURL + "/InvItems/UpdateInvExtData";

        /// <summary>
        /// Get Inv Item Sum Value
        /// </summary>
        public static string GetInvItemSumValue => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemSumValue";

        /// <summary>
        /// Get Acct Sets Data
        /// </summary>
        public static string GetAcctSetsData => SharedConstants.WebAPIHostURL + "/InvItems/GetAcctSetsData";

        /// <summary>
        /// Get Count For PartNumber
        /// </summary>
        public static string GetCountPartNumber => SharedConstants.WebAPIHostURL + "/InvItems/GetCountPartNumber";

        /// <summary>
        /// Get ItemLocation
        /// </summary>
        public static string GetItemLocationName => SharedConstants.WebAPIHostURL + "/InvItems/GetItemLocationName";

        /// <summary>
        /// Get User Count Data
        /// </summary>
        public static string GetUserCountData => SharedConstants.WebAPIHostURL + "/InvItems/GetUserCountData";

        /// <summary>
        /// Get InvItem DataList
        /// </summary>
        public static string GetInvItemDataList => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemDataList";

        /// <summary>
        /// Get InvItem SubCategory List
        /// </summary>
        public static string GetInvItemSubCategoryList => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemSubCategoryList";

        /// <summary>
        /// Get Count VendorName
        /// </summary>
        public static string GetCountVendorName => SharedConstants.WebAPIHostURL + "/InvItems/GetCountVendorName";

        /// <summary>
        /// Get Inv Vend PriceList By Date
        /// </summary>
        public static string GetInvVendPriceListByDate => SharedConstants.WebAPIHostURL + "/InvItems/GetInvVendPriceListByDate";

        /// <summary>
        /// Get Vendor Currancy
        /// </summary>
        public static string GetVendorCurrancy => SharedConstants.WebAPIHostURL + "/InvItems/GetVendorCurrancy";

        /// <summary>
        /// Delete CustItems
        /// </summary>
        public static string DeleteCustItems => SharedConstants.WebAPIHostURL + "/InvItems/DeleteCustItems";

        /// <summary>
        /// Delete InvUOMS
        /// </summary>
        public static string DeleteInvUOMs => SharedConstants.WebAPIHostURL + "/InvItems/DeleteInvUOMs";

        /// <summary>
        /// DeleteVendor Items
        /// </summary>
        public static string DeleteVendorItems => SharedConstants.WebAPIHostURL + "/InvItems/DeleteVendorItems";

        /// <summary>
        /// Delete Vendor Items ByPart Number
        /// </summary>
        public static string DeleteVendorItemsByPartNumber => SharedConstants.WebAPIHostURL + "/InvItems/DeleteVendorItemsByPartNumber";

        /// <summary>
        /// Get InvItemEdit Data
        /// </summary>
        public static string GetInvItemEditData => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemEditData";

        /// <summary>
        /// Get Inv Purchases Budget Data
        /// </summary>
        public static string GetInvPurchasesBudgetData => SharedConstants.WebAPIHostURL + "/InvItems/GetInvPurchasesBudgetData";

        /// <summary>
        /// Get Inv BudgetData
        /// </summary>
        public static string GetInvBudgetData => SharedConstants.WebAPIHostURL + "/InvItems/GetInvBudgetData";

        /// <summary>
        /// Insert Opt LineFields
        /// </summary>
        public static string InsertOptLineFields => SharedConstants.WebAPIHostURL + "/InvItems/InsertOptLineFields";

        /// <summary>
        /// Delete Opt LineFields
        /// </summary>
        public static string DeleteOptLineFields => SharedConstants.WebAPIHostURL + "/InvItems/DeleteOptLineFields";

        /// <summary>
        /// Get Dim ProCode Count
        /// </summary>
        public static string GetDimProCodeCount => SharedConstants.WebAPIHostURL + "/InvItems/GetDimProCodeCount";

        /// <summary>
        /// Get Inventory DetailsFor PartNumber
        /// </summary>
        public static string GetInventoryDetailsForPartNumber => SharedConstants.WebAPIHostURL + "/InvItems/GetInventoryDetailsForPartNumber";

        /// <summary>
        /// Get InvExt Location
        /// </summary>
        public static string GetInvExtLocation => SharedConstants.WebAPIHostURL + "/InvItems/GetInvExtLocation";

        /// <summary>
        /// Get Inv Serial Types Count
        /// </summary>
        public static string GetInvSerialTypesCount => SharedConstants.WebAPIHostURL + "/InvItems/GetInvSerialTypesCount";

        /// <summary>
        /// Get Inv UpSell Details
        /// </summary>
        public static string GetInvUpSellDetails => SharedConstants.WebAPIHostURL + "/InvItems/GetInvUpSellDetails";

        /// <summary>
        /// Get DimensionProfile Details
        /// </summary>
        public static string GetDimensionProfileDetails => SharedConstants.WebAPIHostURL + "/InvItems/GetDimensionProfileDetails";

        /// <summary>
        /// Get InvItem Container Details
        /// </summary>
        public static string GetInvItemContainerDetails => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemContainerDetails";

        /// <summary>
        /// Get Container Details For PartNumber
        /// </summary>
        public static string GetContainerDetailsForPartNumber => SharedConstants.WebAPIHostURL + "/InvItems/GetContainerDetailsForPartNumber";

        /// <summary>
        /// Get InvItem For Container
        /// </summary>
        public static string GetInvItemForContainer => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemForContainer";

        /// <summary>
        /// Get POS Count
        /// </summary>
        public static string GetPOSCount => SharedConstants.WebAPIHostURL + "/InvItems/GetPOSCount";

        /// <summary>
        /// Get Inventory Serial/Lot Tracking Count
        /// </summary>
        public static string GetInventorySerialLotTrackingCount => SharedConstants.WebAPIHostURL + "/InvItems/GetInventorySerialLotTrackingCount";

        /// <summary>
        /// Get Inv PartNumber Count
        /// </summary>
        public static string GetInvPartNumberCount => SharedConstants.WebAPIHostURL + "/InvItems/GetInvPartNumberCount";

        /// <summary>
        /// Get ManBOM Comp Inv Count
        /// </summary>
        public static string GetManBOMCompInvCount => SharedConstants.WebAPIHostURL + "/InvItems/GetManBOMCompInvCount";

        /// <summary>
        /// Get InvItem SubCategory
        /// </summary>
        public static string GetInvItemSubCategory => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemSubCategory";

        /// <summary>
        /// Get InvItem SubGroupCategory
        /// </summary>
        public static string GetInvItemSubGroupCategory => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemSubGroupCategory";

        /// <summary>
        /// Delete Inv Data
        /// </summary>
        public static string DeleteInvData => SharedConstants.WebAPIHostURL + "/InvItems/DeleteInvData";

        /// <summary>
        /// Delete ValueBased PricingData
        /// </summary>
        public static string DeleteValueBasePricingData => SharedConstants.WebAPIHostURL + "/InvItems/DeleteValueBasePricingData";

        /// <summary>
        /// Get Inv By PartNumber
        /// </summary>
        public static string GetInventoryByPartNumber => SharedConstants.WebAPIHostURL + "/InvItems/GetInventoryByPartNumber";

        /// <summary>
        /// Get Inv ItemNumberConv By Type
        /// </summary>
        public static string GetInvItemNumberConvByType => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemNumberConvByType";

        /// <summary>
        /// Insert Inv Edit Data
        /// </summary>
        public static string InsertInvEditData => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvEditData";

        /// <summary>
        /// Update Part Numbers
        /// </summary>
        public static string UpdatePartNumbers => SharedConstants.WebAPIHostURL + "/InvItems/UpdatePartNumbers";

        /// <summary>
        /// Update InvItemInvExt
        /// </summary>
        public static string UpdateInvItemInvExt => SharedConstants.WebAPIHostURL + "/InvItems/UpdateInvItemInvExt";

        /// <summary>
        /// Delete InvItemTax
        /// </summary>
        public static string DeleteInvItemTax => SharedConstants.WebAPIHostURL + "/InvItems/DeleteInvItemTax";

        /// <summary>
        /// Insert InvCustomerData
        /// </summary>
        public static string InsertInvCustomerData => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvCustomerData";

        /// <summary>
        ///  Insert InvImage
        /// </summary>
        public static string InsertInvImage => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvImage";

        /// <summary>
        ///  Get InvEncrypted
        /// </summary>
        public static string GetInvEncrypted => SharedConstants.WebAPIHostURL + "/InvItems/GetInvEncrypted";

        /// <summary>
        /// Get Update XMLLastId
        /// </summary>
        public static string GetUpdateXMLLastId => SharedConstants.WebAPIHostURL + "/InvItems/GetUpdateXMLLastId";

        /// <summary>
        /// Insert InvFTP Tracking
        /// </summary>
        public static string InsertInvFTPTracking => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvFTPTracking";

        /// <summary>
        /// Get Inv Tracking JournalDate
        /// </summary>
        public static string GetInvTrackingJournalDate => SharedConstants.WebAPIHostURL + "/InvItems/GetInvTrackingJournalDate";

        /// <summary>
        /// Insert InvValue BasedPricing DT
        /// </summary>
        public static string InsertInvValueBasedPricingDT => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvValueBasedPricingDT";

        /// <summary>
        /// Insert InvBOM Data
        /// </summary>
        public static string InsertInvBOMData => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvBOMData";

        /// <summary>
        /// Update InvBOM By PartNumber
        /// </summary>
        public static string UpdateInvBOMByPartNumber => SharedConstants.WebAPIHostURL + "/InvItems/UpdateInvBOMByPartNumber";

        /// <summary>
        /// Insert Inv File Data
        /// </summary>
        public static string InsertInvFileData => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvFileData";

        /// <summary>
        /// Insert Inv UpSellData
        /// </summary>
        public static string InsertInvUpSellData => SharedConstants.WebAPIHostURL + "/InvItems/InsertInvUpSellData";

        /// <summary>
        /// Update Insert Inv Vendor Data
        /// </summary>
        public static string UpdateInsertInvVendorData => SharedConstants.WebAPIHostURL + "/InvItems/UpdateInsertInvVendorData";

        /// <summary>
        /// Update Inv Tracking DT
        /// </summary>
        public static string UpdateInvTrackingDT => SharedConstants.WebAPIHostURL + "/InvItems/UpdateInvTrackingDT";

        /// <summary>
        /// Get Inv ItemVendor EditData
        /// </summary>
        public static string GetInvItemVendorEditData => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemVendorEditData";

        /// <summary>
        /// Get Inv ItemItem File EditData
        /// </summary>
        public static string GetInvItemItemFileEditData => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemItemFileEditData";

        /// <summary>
        /// Get Inv ItemCustomer EditData
        /// </summary>
        public static string GetInvItemCustomerEditData => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemCustomerEditData";

        /// <summary>
        /// Get Inv ItemReOrder EditData
        /// </summary>
        public static string GetInvItemReOrderEditData => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemReOrderEditData";

        /// <summary>
        /// Get Inv Item History EditData
        /// </summary>
        public static string GetInvItemHistoryEditData => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemHistoryEditData";

        /// <summary>
        /// Get InvItem ItemUSell EditData
        /// </summary>
        public static string GetInvItemItemUSellEditData => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemItemUSellEditData";

        /// <summary>
        /// Get Inv ItemTax File EditData
        /// </summary>
        public static string GetInvItemTaxFileEditData => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemTaxFileEditData";

        /// <summary>
        /// Get Inv Item BOMEditData
        /// </summary>
        public static string GetInvItemBOMEditData => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemBOMEditData";

        /// <summary>
        /// Get Inv GLAssets
        /// </summary>
        public static string GetInvGLAssets => SharedConstants.WebAPIHostURL + "/InvItems/GetInvGLAssets";

        /// <summary>
        /// Get Inv NumConv Type
        /// </summary>
        public static string GetInvNumConvType => SharedConstants.WebAPIHostURL + "/InvItems/GetInvNumConvType";

        /// <summary>
        /// Get Inv Order Doc Count
        /// </summary>
        public static string GetInvOrderDocCount => SharedConstants.WebAPIHostURL + "/InvItems/GetInvOrderDocCount";

        /// <summary>
        /// Get InvItemContainer EditDetails
        /// </summary>
        public static string GetInvItemContainerEditDetails => SharedConstants.WebAPIHostURL + "/InvItems/GetInvItemContainerEditDetails";

        /// <summary>
        /// Update Inv PriceDetails
        /// </summary>
        public static string UpdateInvPriceDetails => SharedConstants.WebAPIHostURL + "/InvItems/UpdateInvPriceDetails";
    }
}
