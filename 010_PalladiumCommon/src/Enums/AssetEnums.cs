/*
 * Groups the asset-module option sets as enums nested inside AssetEnums, so callers name them
 * AssetEnums.X. Several reuse purchase and sales names with numbering of their own, separate from
 * the similar enums in AccountingModulesEnum. Display text comes either from DescriptionAttribute
 * or from EnumMemberAttribute, and EnumHelper's description lookup reads only the former.
 */
namespace Palladium.Common.Enums
{
    public class AssetEnums
    {
        public enum eActivityType
        {
            Active,
            Inactive
        }
        public enum DepHistTrack
        {
            Inserted,
            Updated,
            Deleted
        }
        public enum AssetCostType
        {
            Vendor,
            Workshop
        }
        /// <summary>
        /// Numbers are given out of declared order: Requisition is 4 and PurchaseReturns is 3,
        /// while TypePOPIToFind below gives these names 3 and 6, so the two enums do not convert by
        /// number.
        /// </summary>
        public enum PurchaseType
        {
            PurchaseOrders = 1,
            PurchaseInvoices = 2,
            Requisition = 4,
            PurchaseReturns = 3
        }

        /// <summary>
        /// Number 4 is skipped; QuoteSystem is 5.
        /// </summary>
        public enum SalesType
        {
            Quotes = 1,
            SalesOrders = 2,
            Invoices = 3,
            QuoteSystem = 5
        }

        public enum ModuleType
        {
            AP = 0,
            AR = 1
        }

        public enum VendorFilter
        {
            All = 1,
            Orders = 2,
            Balance = 3
        }

        public enum VendorAdvSearchFilterHeaders
        {
            FieldHeaders = 2
        }

        /// <summary>
        /// Numbered 1 to 6; these members carry EnumMemberAttribute text and no
        /// DescriptionAttribute, so EnumHelper.GetDescriptionAttribute returns the member name, for
        /// example "OpenGRVOnly" rather than "Open GRV's Only".
        /// </summary>
        public enum DocumentShowQuotes
        {
            [System.Runtime.Serialization.EnumMember(Value = "Open Requisition Only")]
            OpenRequisitionOnly = 1,
            [System.Runtime.Serialization.EnumMember(Value = "All Requisition")]
            AllRequisition,
            [System.Runtime.Serialization.EnumMember(Value = "Open Orders Only")]
            OpenOrdersOnly,
            [System.Runtime.Serialization.EnumMember(Value = "All Orders")]
            AllOrders,
            [System.Runtime.Serialization.EnumMember(Value = "Open GRV's Only")]
            OpenGRVOnly,
            [System.Runtime.Serialization.EnumMember(Value = "All GRV's")]
            AllGRV,
        }

        public enum PurchaseDocumentShorts
        {
            [System.ComponentModel.Description("Number")]
            Number = 1,
            [System.ComponentModel.Description("Name")]
            Name,
            [System.ComponentModel.Description("Date")]
            Date,
            [System.ComponentModel.Description("Document")]
            Document,
            [System.ComponentModel.Description("Vend Invoice")]
            VendInvoice,
            [System.ComponentModel.Description("Amount")]
            Amount
        }

        /// <summary>
        /// POandRQ (4) stands for two document kinds in one filter value, while in PurchaseType the
        /// number 4 means Requisition.
        /// </summary>
        public enum TypePOPIToFind
        {
            PurchaseOrders = 1,
            PurchaseInvoices = 2,
            Requisition = 3,
            POandRQ = 4,
            GRV = 5,
            PurchaseReturns = 6
        }

        /// <summary>
        /// Explicitly numbered 0 to 5; NoDepreciation displays as "0% Depreciation".
        /// </summary>
        public enum DepreciationCalcMethodEnum
        {
            [System.ComponentModel.Description("Straight Line")]
            StraightLine = 0,
            [System.ComponentModel.Description("Equal Allowance")]
            EqualAllowance = 1,
            [System.ComponentModel.Description("Reducing Balance")]
            ReducingBalance = 2,
            [System.ComponentModel.Description("Immediate Write Off")]
            ImmediateWriteOff = 3,
            [System.ComponentModel.Description("Plant and Machinery")]
            PlantAndMachinery = 4,
            [System.ComponentModel.Description("0% Depreciation")]
            NoDepreciation = 5
        }
        /// <summary>
        /// All is 0 by position and Active is explicitly 1.
        /// </summary>
        public enum AssetDisposalStatus
        {
            [System.ComponentModel.Description("All")]
            All,
            [System.ComponentModel.Description("Active")]
            Active = 1
        }
        public enum AssetDisposalFilter
        {
            [System.ComponentModel.Description("All")]
            All,
            [System.ComponentModel.Description("Disposed")]
            Disposed = 1,
            [System.ComponentModel.Description("Not Disposed")]
            NotDisposed = 2
        }
        /// <summary>
        /// AccumulatedDepreciation is 1, and the rest follow up to PLSale at 5.
        /// </summary>
        public enum AccNoDesc
        {
            AccumulatedDepreciation = 1,
            DepreciationExpense,
            AssetCost,
            RepairsMaintenance,
            PLSale
        }

        public enum DepreciationCalculationMethod
        {
            Monthly = 1,
            Daily = 2
        }

        public enum RepairsMaintenanceTabsSelection
        {
            RepairsMaintenance,
            UsageOutput
        }

        /// <summary>
        /// As with DocumentShowQuotes, the display strings are EnumMember values, numbered 1 to 6,
        /// so the description helpers fall back to names such as FieldOne.
        /// </summary>
        public enum OptionPayFields
        {
            [System.Runtime.Serialization.EnumMember(Value = "Field 1")]
            FieldOne = 1,
            [System.Runtime.Serialization.EnumMember(Value = "Field 2")]
            FieldTwo,
            [System.Runtime.Serialization.EnumMember(Value = "Field 3")]
            FieldThree,
            [System.Runtime.Serialization.EnumMember(Value = "Field 4")]
            FieldFour,
            [System.Runtime.Serialization.EnumMember(Value = "Field 5")]
            FieldFive,
            [System.Runtime.Serialization.EnumMember(Value = "Field 6")]
            FieldSix
        }
    }
}
