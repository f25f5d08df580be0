/*
 * Declares string constants for stored procedure names and for column and parameter names. Every
 * value is the exact text the database side declares. A call or column lookup that uses a constant
 * depends on that text, so changing a value changes what is looked up, while renaming only the
 * constant leaves the text sent the same.
 */
namespace Palladium.Common
{
    /// <summary>
    /// Names of stored procedures and of their parameters; each constant holds its own name.
    /// </summary>
    public static partial class Constants
    {
        public static partial class StoreProcedureName
        {
            /// <summary>
            /// Case and spelling must match the procedure as the database declares it; the constant
            /// adds no schema or owner prefix.
            /// </summary>
            public const string DocumentSearchAndDelete = "DocumentSearchAndDelete";
            /// <summary>
            /// This name and GetInvoiceDocREVDTSales differ only by the Sales suffix, so each is a
            /// separate procedure name and choosing one never reaches the other.
            /// </summary>
            public const string GetInvoiceDocREVDT = "GetInvoiceDocREVDT";
            public const string GetInvoiceDocREVDTSales = "GetInvoiceDocREVDTSales";
            /// <summary>
            /// The numeric suffixes _1, _2, _4 and _5 are part of the procedure names, not
            /// counters; OnLoaded_1 and OnLoaded_2 are two distinct names.
            /// </summary>
            public const string SPRptBusinessLogicCurrency_5 = "SPRptBusinessLogicCurrency_5";
            public const string SPRptBusinessLogicHistoryYear_4 = "SPRptBusinessLogicHistoryYear_4";
            public const string SPRptBusinessLogicOnLoaded_1 = "SPRptBusinessLogicOnLoaded_1";
            public const string SPRptBusinessLogicOnLoaded_2 = "SPRptBusinessLogicOnLoaded_2";
            public const string SPRptFetchNamingConvention = "SPRptFetchNamingConvention";
            public const string SPRptLoadQuerySegmentData = "SPRptLoadQuerySegmentData";
            /// <summary>
            /// Unlike the names above, this one starts with a lower-case pr prefix, which is kept
            /// as part of the text.
            /// </summary>
            public const string prUpdateLocationNameToInvBinTables = "prUpdateLocationNameToInvBinTables";
        }

        public static partial class TableField
        {
            /// <summary>
            /// These values serve as column or parameter names, each equal to its constant's name,
            /// so a renamed column needs a new value here.
            /// </summary>
            public const string BarCode = "BarCode";
            public const string BinCode = "BinCode";
            public const string BinId = "BinId";
            /// <summary>
            /// BinId and BinIds are two distinct names; using one where the other is declared finds
            /// nothing.
            /// </summary>
            public const string BinIds = "BinIds";
            public const string Capacity = "Capacity";
            public const string CapacityUnit = "CapacityUnit";
            public const string Date = "Date";
            public const string Description = "Description";
            public const string DetailField = "DetailField";
            public const string DetailTable = "DetailTable";
            public const string DetailValue = "DetailValue";
            public const string DocNumber = "DocNumber";
            public const string GPCalcInvLevel = "GPCalcInvLevel";
            public const string GPCalcLPP = "GPCalcLPP";
            public const string Id = "Id";
            public const string Inactive = "Inactive";
            public const string IsAllowed = "IsAllowed";
            public const string IsBPToolsMode = "IsBPToolsMode";
            public const string IsDefault = "IsDefault";
            /// <summary>
            /// LocName, LocationHandle and LocationName are three separate names, not spellings of
            /// one field.
            /// </summary>
            public const string LocName = "LocName";
            public const string LocationHandle = "LocationHandle";
            public const string LocationName = "LocationName";
            public const string Module = "Module";
            public const string Part = "Part";
            public const string PartNumber = "PartNumber";
            public const string PickingBin = "PickingBin";
            public const string PriceList = "PriceList";
            public const string ProductionBin = "ProductionBin";
            public const string ReceivingBin = "ReceivingBin";
            public const string RevisionNumber = "RevisionNumber";
            /// <summary>
            /// The SQstr-prefixed names are separate strings from their unprefixed counterparts
            /// such as BinCode or PartNumber, and the two forms are not interchangeable.
            /// </summary>
            public const string SQstrBinCode = "SQstrBinCode";
            public const string SQstrLocName = "SQstrLocName";
            public const string SQstrLocationName = "SQstrLocationName";
            public const string SQstrNewLocationName = "SQstrNewLocationName";
            public const string SQstrOldLocationName = "SQstrOldLocationName";
            public const string SQstrPartNumber = "SQstrPartNumber";
            public const string SearchText = "SearchText";
            public const string StockingBin = "StockingBin";
            public const string TempGuid = "TempGuid";
            public const string TransactionType = "TransactionType";
            public const string Type = "Type";
            public const string Unit = "Unit";
            public const string UserName = "UserName";
            public const string ZeroOnHand = "ZeroOnHand";
        }
    }
}
