/*
 * Describes a tender type together with the amount being tendered with it: account and display
 * settings, flags for the integrations it uses, connection settings for them, and foreign-currency
 * values. MethodAmount is the only property that passes its name to OnPropertyChanged; every other
 * property is a plain auto-property whose changes raise nothing. No property is computed from
 * another, so the formatted, temporary and foreign amounts are each set separately.
 */
#region

using System.ComponentModel.DataAnnotations;

#endregion

namespace Palladium.Entities
{
    public class TenderTypesEntity : BaseEntity
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string GLNumber { get; set; }
        public string AccountDesc { get; set; }
        public int DisplayOrder { get; set; }
        public bool InActive { get; set; }
        public bool IsAccount { get; set; }
        public bool IsCashbookIntegration { get; set; }
        public string IPAddress { get; set; }
        public int PortNumber { get; set; }
        public bool IsSalesInvoice { get; set; }
        public bool IsLayBy { get; set; }
        public bool IsPOS { get; set; }
        public string MethodAccount { get; set; }
        /// <summary>
        /// The setter writes _methodAmount and then notifies on every assignment;
        /// MethodAmountFormatted is not refreshed here, so it stays as it was last set.
        /// </summary>
        public decimal MethodAmount { get { return _methodAmount; } set { _methodAmount = value; OnPropertyChanged("MethodAmount"); } }
        public string MethodReference { get; set; }
        public string MethodAmountFormatted { get; set; }
        public int MethodDisplayOrder { get; set; }
        public bool OnAccount { get; set; }
        public string LaybyReceiptNumber { get; set; }
        public long LaybyCustPayID { get; set; }
        public bool IsCash { get; set; }
        public bool IsMannualTransection { get; set; }
        public bool IsEFTIntegration { get; set; }
        public string MerchantId { get; set; }
        public string TradeRootServer { get; set; }
        public int EFTPort { get; set; }
        public int TimeoutPeriod { get; set; }
        public string PEDIdList { get; set; }
        public bool IsPrintMerchantCopy { get; set; }
        public bool IsFEFTPrintMerchantCopy { get; set; }
        public int FEFTTransaction { get; set; }
        public string ServerUrl { get; set; }
        public string FEFTMerchantId { get; set; }
        public bool IsFEFTIntegration { get; set; }
        public bool IsFEFTMobileNumberRequired { get; set; }
        public bool IsMGAIntegration { get; set; }
        public string MGAServerUrl { get; set; }
        public string MGAUsername { get; set; }
        public string MGAPassword { get; set; }
        /// <summary>
        /// Nullable, so it has three states, and null means no value was set, which is distinct
        /// from an explicit false.
        /// </summary>
        public bool? IsOpenCashDrawer { get; set; }
        public bool IsForeignTenderType { get; set; }
        /// <summary>
        /// Stored independently of MethodAmount and ExchangeValue; this class does not convert one
        /// amount into the other.
        /// </summary>
        public decimal MethodAmountF { get; set; }
        public decimal ExchangeValue { get; set; }
        public string CurrencyCode { get; set; }
        public decimal TempMethodAmountF { get; set; }
        public decimal TempMethodAmount { get; set; }
        public bool SalesInvoice { get; set; }
        public bool LayBy { get; set; }
        public string Currency { get; set; }


        public bool IsCashGuardIntegration { get; set; }
        public bool IsTextEditEnabled { get; set; }

        /// <summary>
        /// Backing field for MethodAmount; assigning it directly skips the notification.
        /// </summary>
        private decimal _methodAmount;

        public TenderTypesEntity()
        {
        }
    }
}
