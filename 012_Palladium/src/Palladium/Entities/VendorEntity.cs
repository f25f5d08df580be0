/*
 * Carries a full vendor record as plain auto-properties: contact and address details, tax, term,
 * currency and category codes, twelve custom fields, account codes with balances and journal
 * dates, purchase and order totals, workflow and type flags, and display helpers. No setter calls
 * OnPropertyChanged, so changing a value does not notify bound views. No property is derived from
 * another; each is read and written independently.
 */
using System;

namespace Palladium.Entities
{
    public class VendorEntity : BaseEntity
    {
        public VendorEntity() { }

        #region Public Properties...
        public string VendorName { get; set; }
        public string Description { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Postal { get; set; }
        public string Phone { get; set; }
        public string CellPhone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string VAT { get; set; }
        public string CK { get; set; }
        /// <summary>
        /// IsInactive defaults to false, so a new instance reads as active.
        /// </summary>
        public bool IsInactive { get; set; }
        public string Contact { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public string TaxCode { get; set; }
        public string Notes { get; set; }
        public string Country { get; set; }
        public string Term { get; set; }
        /// <summary>
        /// Department is nullable, so an unassigned department reads as null, not 0.
        /// </summary>
        public Nullable<int> Department { get; set; }
        public string BuyerName { get; set; }
        public string Currency { get; set; }
        public string Field7 { get; set; }
        public string Field8 { get; set; }
        public string Field9 { get; set; }
        public string Field10 { get; set; }
        public string Field11 { get; set; }
        public string Field12 { get; set; }
        public string Category { get; set; }
        public string CountryCode { get; set; }
        public string TenderType { get; set; }
        public decimal TradeDiscPerc { get; set; }
        public bool IsInvWorkflowNew { get; set; }
        public bool IsInvWorkflowGRV { get; set; }
        public bool IsInvWorkflowPO { get; set; }
        public string Website { get; set; }
        public string APAccount { get; set; }
        public string PrepayAccount { get; set; }
        public string APAcctDesc { get; set; }
        public string PrePayAcctDesc { get; set; }
        /// <summary>
        /// Each balance sits beside a journal date, but nothing here ties APAccountBalance to
        /// APJournalDate or PrepayAccountBalance to PrepayJournalDate. Both dates read as
        /// DateTime.MinValue until set.
        /// </summary>
        public decimal APAccountBalance { get; set; }
        public DateTime APJournalDate { get; set; }
        public decimal PrepayAccountBalance { get; set; }
        public DateTime PrepayJournalDate { get; set; }
        public string PL_HomeCurrencyCode { get; set; }
        public string CurrentUser { get; set; }
        public decimal YTDPurch { get; set; }
        public decimal OpenOrders { get; set; }
        public decimal OpenQuotes { get; set; }
        public int DelMethod { get; set; }
        public bool InventoryVendor { get; set; }
        public bool ExpenseVendor { get; set; }
        public string ExpAcct { get; set; }
        public DateTime LastUpdated { get; set; }
        public DateTime dteSince { get; set; }
        /// <summary>
        /// ID is a Guid and reads as Guid.Empty until assigned.
        /// </summary>
        public Guid ID { get; set; }
        public string VendDesc { get; set; }
        /// <summary>
        /// BalDue and BalDueF, and the YTDPurch and OpenOrders pairs, are separate values; no
        /// conversion between them happens here.
        /// </summary>
        public decimal BalDue { get; set; }
        public decimal BalDueF { get; set; }
        public decimal YTDPurchF { get; set; }
        public decimal OpenOrdersF { get; set; }
        public string VendCategory { get; set; }
        public bool WithholdTax { get; set; }
        public string WithholdTaxCode { get; set; }
        public bool IsMatrixType { get; set; }
        public string InvAccount { get; set; }
        public string InvAccountDesc { get; set; }
        /// <summary>
        /// The Conditional strings are held apart from the decimal YTDPurch, OpenOrders and BalDue
        /// values, and this class does not format them from those values.
        /// </summary>
        public string ConditionalYTDPurch { get; set; }
        public bool Home { get; set; }
        public string ConditionalOpenOrders { get; set; }
        public string ConditionalBalDue { get; set; }
        public bool IsVendorSelected { get; set; }
        public bool IsPreferred { get; set; }
        /// <summary>
        /// VendorCategory and VendorDesc exist alongside VendCategory and VendDesc. This class
        /// keeps all four independent, so setting one does not change its counterpart.
        /// </summary>
        public string VendorCategory { get; set; }
        public string VendorDesc { get; set; }
        public string DocPassword { get; set; }
        public string VendTPIN { get; set; }
        public string DisplayValue { get; set; }
        public string PartNumber { get; set; }
        #endregion
    }
}
