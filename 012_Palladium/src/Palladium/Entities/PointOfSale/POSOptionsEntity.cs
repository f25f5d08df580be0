using System;

namespace Palladium.Entities.PointOfSale
{
    /// <summary>
    /// Terminal-wide POS option set: allowed actions, cash drop limits, embedded barcode layout,
    /// rounding, price list and ERP link.
    /// </summary>
    public class POSOptionsEntity
    {
        /// <summary>
        /// Disable POS
        /// </summary>
        public bool IsDisablePOS { get; set; }

        /// <summary>
        /// Allow Discount
        /// </summary>
        public bool IsAllowDisc { get; set; }

        /// <summary>
        /// Allow Acct Sales
        /// </summary>
        public bool IsAllowAcctSales { get; set; }

        /// <summary>
        /// Allow Sales Return
        /// </summary>
        public bool IsAllowReturns { get; set; }

        /// <summary>
        /// Allow Sales Void
        /// </summary>
        public bool IsAllowVoids { get; set; }
        /// <summary>
        /// Allow Payouts
        /// </summary>
        public bool IsAllowPayouts { get; set; }

        /// <summary>
        /// POS Process Option
        /// </summary>
        public int POSPrcOpts { get; set; }
        
        /// <summary>
        /// Cash Mode
        /// </summary>
        public bool IsCashMode { get; set; }

        /// <summary>
        /// Customer Name
        /// </summary>
        public string CustName { get; set; }


        /// <summary>
        /// Show Drop Cash Warning?
        /// </summary>
        public bool IsDropWarn { get; set; }

        /// <summary>
        /// Drop Cash Warning Amount
        /// </summary>
        public decimal DropWarn { get; set; }

        /// <summary>
        /// Show Drop Cash Required?
        /// </summary>
        public bool IsDropReq { get; set; }

        /// <summary>
        /// Drop Cash Required Amount
        /// </summary>
        public decimal DropReq { get; set; }

        /// <summary>
        /// Allow Cheque Payments
        /// </summary>
        public bool IsAllowCheque { get; set; }

        /// <summary>
        /// Allow Credit Card Payments
        /// </summary>
        public bool IsAllowCC { get; set; }

        /// <summary>
        /// Allow Gift Coupon Payments
        /// </summary>
        public bool IsAllowGC { get; set; }

        /// <summary>
        /// is Auto Print
        /// </summary>
        public bool IsAutoPrint { get; set; }

        /// <summary>
        /// Embedded Barcode options are Enabled
        /// </summary>
        public bool IsEmbeddedEnabled { get; set; }

        /// <summary>
        /// Embedded Barcode Identifier
        /// </summary>
        public string EmbFlag { get; set; }

        /// <summary>
        /// Embedded Barcode Start Position
        /// </summary>
        public byte EmbBarSt { get; set; }

        /// <summary>
        /// Embedded Barcode End Position
        /// </summary>
        public byte EmbBarEnd { get; set; }

        /// <summary>
        /// Embedded Barcode Type
        /// </summary>
        public byte EmbType { get; set; }

        /// <summary>
        /// Embedded Barcode Quantity Start Position
        /// </summary>
        public byte EmbQtySt { get; set; }

        /// <summary>
        /// Embedded Barcode Quantity End Position
        /// </summary>
        public byte EmbQtyEnd { get; set; }

        /// <summary>
        /// Embedded Barcode Quantity Decimal Flag
        /// </summary>
        public byte EmbQtyDec { get; set; }

        /// <summary>
        /// Embedded Barcode Price Start Position
        /// </summary>
        public byte EmbPriceSt { get; set; }

        /// <summary>
        /// Embedded Barcode Price End Position
        /// </summary>
        public byte EmbPriceEnd { get; set; }

        /// <summary>
        /// Embedded Barcode Price Decimal Flag
        /// </summary>
        public byte EmbPriceDec { get; set; }

        /// <summary>
        /// Discount Rounding Enabled
        /// </summary>
        public bool IsDcRounding { get; set; }

        /// <summary>
        /// Discount Rounding Multiples
        /// </summary>
        public decimal DcRounding { get; set; }

        /// <summary>
        /// Requires Reference Number for Sales Invoice
        /// </summary>
        public int RefReq { get; set; }

        /// <summary>
        /// Processing Mode
        /// </summary>
        public int ProcessingMode { get; set; }

        /// <summary>
        /// Require Credit Note Reason
        /// </summary>
        public int CNReasonReq { get; set; }

        /// <summary>
        /// Requires Return Invoice Reference
        /// </summary>
        public bool IsReturnsRequireInvoice { get; set; }

        /// <summary>
        /// Is Touch Screen POS
        /// </summary>
        public bool IsTouchScreenPOS { get; set; }

        /// <summary>
        /// Is POS AIBC
        /// </summary>
        public bool IsPOSAIBC { get; set; }

        /// <summary>
        /// POS Price List
        /// </summary>
        public string POSPriceList { get; set; }

        /// <summary>
        /// Use POS Price List
        /// </summary>
        public bool IsUsePOSPriceList { get; set; }

        /// <summary>
        /// Is Integrate With ERP,
        /// </summary>
        public bool IsActivateERPIntigration { get; set; }

        /// <summary>
        /// Is Integrate With ERP,
        /// </summary>
        public bool IsERPAR { get; set; }

        /// <summary>
        /// Is Integrate With ERP,
        /// </summary>
        public bool IsERPPOS { get; set; }

        /// <summary>
        /// ERP System,
        /// </summary>
        public string ERPSystem { get; set; }

        /// <summary>
        /// ERP System URL,
        /// </summary>
        public string ERPURL { get; set; }

        /// <summary>
        /// ERP System User,
        /// </summary>
        public string ERPUser { get; set; }

        /// <summary>
        /// ERP System Password,
        /// </summary>
        public string ERPPassword { get; set; }

        /// <summary>
        /// Last Sync Time
        /// </summary>
        public DateTime LastUpdatedSyncTime { get; set; }

        /// <summary>
        /// Number of Hours from Last Sync
        /// </summary>
        public int NumberOfHoursFromLastSync { get; set; }
    }
}
