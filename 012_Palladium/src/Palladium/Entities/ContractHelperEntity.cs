/*
 * Gathers one document's worth of contract data in a single object. It holds header choices as
 * strings, customer and ship-to details, twelve string and two date custom fields, pricing,
 * currency, tax, discount and totals, billing schedule dates and several mode flags. Every member
 * is a plain auto-property, so although the class derives from BaseEntity, none of them raises a
 * change notice. The empty constructor sets nothing, leaving strings and collections null, numbers
 * zero, flags false and nullable dates null until a caller fills them.
 */
using System;
using System.Collections.ObjectModel;

using NorreLio.Obberen.Common.Tax;

namespace Palladium.Entities
{
    public class ContractHelperEntity : BaseEntity
    {
        #region [ Constructor ]
        public ContractHelperEntity()
        {

        }
        #endregion
        public string OrigDocNumber { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string DocNumber { get; set; }
        public string CustName { get; set; }
        public string ShipTo { get; set; }
        public string Reference { get; set; }
        public string AdditionalInfo { get; set; }
        public string SelectedTerms { get; set; }
        public string SelectedSalesPerson { get; set; }
        public string SelectedDepartment { get; set; }
        public string TempGuid { get; set; }
        public string SelectedDeliveryMethod { get; set; }
        public string SelectedContractType { get; set; }
        public bool IsAdjustingInv { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime? SetUpDate { get; set; }
        /// <summary>
        /// Field1 to Field12 are free strings and Field13 and Field14 are nullable dates; nothing
        /// here checks or formats them.
        /// </summary>
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public string Field7 { get; set; }
        public string Field8 { get; set; }
        public string Field9 { get; set; }
        public string Field10 { get; set; }
        public string Field11 { get; set; }
        public string Field12 { get; set; }
        public DateTime? Field13 { get; set; }
        public DateTime? Field14 { get; set; }
        public bool PL_VoucherIntegrationDisabled { get; set; }

        /// <summary>
        /// ContractBillingEntities and TaxCodes start null, so callers must assign them before
        /// adding rows or reading tax data.
        /// </summary>
        public ObservableCollection<TestObjectEntity> ContractBillingEntities { get; set; }
        public clTaxCodes TaxCodes { get; set; }
        public string Notes { get; set; }
        public bool IsAnnualIncreaseChecked { get; set; }
        public decimal ContractPrice { get; set; }
        public DateTime? IncreaseStartDate { get; set; }
        public string PaidBy { get; set; }
        public bool IsInactiveChecked { get; set; }
        public bool IsSoToInvoice { get; set; }
        public bool IsSoNumberInv { get; set; }
        public bool IsForeign { get; set; }
        public string SelectedPayment { get; set; }
        public string ExistingSoNumber { get; set; }
        public string SoNumberInv { get; set; }
        /// <summary>
        /// Discount and DiscountPercent are stored side by side, and neither is worked out from the
        /// other or from SubTotal here.
        /// </summary>
        public decimal Discount { get; set; }
        public string PL_HomeCurrencyCode { get; set; }
        /// <summary>
        /// SubTotal, Tax and Total are nullable, so null can stand apart from a zero amount. The
        /// Formatted strings below are separate copies that are not refreshed when these numbers
        /// change.
        /// </summary>
        public decimal? SubTotal { get; set; }
        public decimal? Tax { get; set; }
        public decimal? Total { get; set; }
        public decimal ExchangeValue { get; set; }
        public decimal DiscountPercent { get; set; }
        public string CustomerCurrencyCode { get; set; }
        public string DiscFormatted { get; set; }
        public string SubFormatted { get; set; }
        public string TotFormatted { get; set; }
        public string VatFormatted { get; set; }
        public bool IsSplitPmtUsed { get; set; }
        public bool IsISTerm { get; set; }
        public bool IsOnAccount { get; set; }
        public bool TaxNotSetup { get; set; }
        /// <summary>
        /// The billing dates are nullable while CreateDate is not, so CreateDate reads as
        /// DateTime.MinValue until it is set.
        /// </summary>
        public DateTime? BillingEndDate { get; set; }
        public DateTime? BillingNextDate { get; set; }
        public DateTime? BillingScheduleDate { get; set; }
        public string SelectedFrequency { get; set; }
        public bool IsFixDocNumber { get; set; }
        /// <summary>
        /// NextCBNumber is a long kept apart from DocNumber, and nothing here advances it.
        /// </summary>
        public long NextCBNumber { get; set; }
        public bool IsEndDateChecked { get; set; }
        public string DeliveryCostFormatted { get; set; }
        public decimal DeliveryCost { get; set; }
        public bool IsActivateProcessingDoc { get; set; }
        public decimal TotalWeight { get; set; }
        public decimal TotalVolWeight { get; set; }
        public decimal TotalMarginPercentage { get; set; }
    }
}
