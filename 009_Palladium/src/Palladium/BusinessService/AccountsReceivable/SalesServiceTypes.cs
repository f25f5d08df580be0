using NorreLio.Obberen.Common.Settings;
using Palladium.Entities;

namespace Palladium.BusinessService.AccountsReceivable
{
    /// <summary>
    /// Line types, prefixes and serial values the sales document posting compares against. SA
    /// (stock) lines are type 1 and REV lines type 11, as SalesService.OrderLines and .InvoiceDetail describe them;
    /// serial statuses are those SalesService.PaymentTaxEntries writes (1 in stock, 2 sold); lot is serial-lot type
    /// 0 (mEnums.PL_SerialLotType.LotNumberType) and serial type 1.
    /// </summary>
    public static class SharedValues
    {
        public const byte InvoiceTypeSA = 1;
        public const byte InvoiceTypeREV = 11;
        public const int DAOnDeliveryValue = (int)mEnums.PL_SalesAccrualProcessing.AccrualInvoice;
        public const string DAPrefix = "DA-";
        public const string CreditMemoPrefix = "CN-";
        public const byte InvoiceStatusExporting = (byte)Common.Enums.SerialNumberStatusEnum.StatusIn;
        public const byte InvoiceStatusSoldOrIncoming = (byte)Common.Enums.SerialNumberStatusEnum.StatusOut;
        public const int LotType = (int)mEnums.PL_SerialLotType.LotNumberType;
        public const int SerialType = 1;
        public const int VouchersProviderAir = (int)AIRProvider.AIRProviderWS;
        public const int VouchersProviderTS = (int)AIRProvider.AIRProviderTS;
    }

    /// <summary>
    /// The voucher (airtime) provider of the company options (tblCoOpt.intAirProvider).
    /// </summary>
    public enum AIRProvider
    {
        AIRProviderWS = 0,
        AIRProviderTS = 1
    }

    /// <summary>
    /// SalesHelperEntity.TransactionType of the documents SalesDocument saves: 0 invoice, 1 quote,
    /// 2 sales order, 3 web order (InsertUpdateSales stores 1 and 3 as quotations).
    /// </summary>
    public enum Save
    {
        Invoice = 0,
        Quote = 1,
        SalesOrder = 2,
        WebOrder = 3
    }

    /// <summary>
    /// TransactionType codes compared as they stand: 0 invoice, 2 sales order, 9 repair job.
    /// </summary>
    public static class SalesTransactionTypeEnum
    {
        public const byte SalesInvoice = 0;
        public const byte SalesInvoiceOrder = 2;
        public const byte RepairJob = 9;
    }

    /// <summary>
    /// TransactionType codes of a line save: a new document or a conversion (next free codes).
    /// </summary>
    public static class TransactionTypeCode
    {
        public const byte Add = 7;
        public const byte Convert = 8;
    }

    public enum QuoteStatusEnum
    {
        Open = 0,
        Activated = 1
    }

    public enum AccountsReceivableTransactionRecordEnum
    {
        Invoice = 0,
        SalesOrderToCreditRequest = 5
    }

    public enum ARAPTransactionRecordsRE
    {
        Invoice = 0
    }

    /// <summary>
    /// Line type 5: discount and service-charge lines (SalesService.GLJournal).
    /// </summary>
    public enum InvoiceItemTypeEnum
    {
        DiscountServiceCharge = 5
    }

    /// <summary>
    /// Line type 1: part lines (SalesService.RequisitionConvert).
    /// </summary>
    public enum DocumentLineType
    {
        Part = 1
    }

    /// <summary>
    /// Delivery advice accrual after the two of mEnums.PL_SalesAccrualProcessing (0, 1).
    /// </summary>
    public enum DAAccrualTypeEnum
    {
        FIFO = 2
    }

    /// <summary>
    /// Serial type numbering: 1 is sequential, as InvCountService.UpdateNextLotNumber reads it.
    /// </summary>
    public enum SerialRangeText
    {
        Sequential = 1
    }

    /// <summary>
    /// The desktop station's save mode; a web request has no station, so no quick save.
    /// </summary>
    public static class ObjStationSession
    {
        public static string PL_SaveType = string.Empty;
    }

    public static class LayawayHelpers
    {
        /// <summary>
        /// The lay-by number of the sales order an invoice converts: its "SO-" prefix read as "LB-".
        /// </summary>
        public static string GetFormattedLayawayNumber(MSysVariablesEntity config, SalesHelperEntity salesHelper)
        {
            var number = salesHelper.ExistingSoNumber ?? string.Empty;
            return number.StartsWith("SO-") ? "LB-" + number.Substring(3) : number;
        }
    }
}
