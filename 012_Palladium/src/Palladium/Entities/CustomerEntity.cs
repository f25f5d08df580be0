/*
 * Carries one customer's record as a flat set of properties: address and contact details, balances
 * and limits, tax and currency codes, account details, free-form Field1 to Field18 slots and
 * several values used for display and selection. Almost all members are plain auto-properties with
 * no logic; only IsInactive, IsRowSelected, ExcelPricelistEndDate and DisplayValue store through a
 * backing member and then call the inherited OnPropertyChanged with their own name. No setter
 * validates, converts or links one value to another, so pairs such as BalDue and BalDueF, or
 * ARAccount and GLNumberAR, stay consistent only as far as whoever fills them keeps them so.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities 
{
    public class CustomerEntity : BaseEntity 
    {
        #region Constructor Declaration
        public CustomerEntity()
        {
        }
        #endregion

        #region Property Declaration
        /// <summary>
        /// CustomerName and strCustName are separate strings, as are Description and strCustDesc,
        /// and Category and strCustCategory below; the class never copies one into the other.
        /// </summary>
        public string CustomerName { get; set; }
        public string strCustName { get; set; }
        public string CustomerNumber { get; set; }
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
        /// BalDue, YTDPurch and OpenOrders are decimals defaulting to 0; their F-suffixed
        /// counterparts further down are separate values with no link in this class.
        /// </summary>
        public decimal BalDue { get; set; }
        public decimal YTDPurch { get; set; }
        public decimal OpenOrders { get; set; }
        public int DelMethod { get; set; }
        public int DistributionMethod { get; set; }
        /// <summary>
        /// IsCreditCtrl, CreditLimit and IsCreditHold are stored side by side, but nothing here
        /// compares a balance with CreditLimit or sets IsCreditHold.
        /// </summary>
        public bool IsCreditCtrl { get; set; }
        public decimal CreditLimit { get; set; }
        public bool IsCreditHold { get; set; }
        /// <summary>
        /// Storage for IsInactive is a private auto-property; the public property below is the only
        /// way to set it, and each set ends with the OnPropertyChanged call.
        /// </summary>
        private bool _isInactive { get; set; }

        public bool IsInactive
        {
            get { return _isInactive; }
            set
            {
                _isInactive = value;
                OnPropertyChanged("IsInactive");
            }
        }

        /// <summary>
        /// Updated and Since are non-nullable DateTime values, so an unset one reads
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Updated { get; set; }
        public string Contact { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public string TaxCode { get; set; }
        public DateTime Since { get; set; }
        public string Notes { get; set; }
        public string Pricelist { get; set; }
        /// <summary>
        /// ID is a Guid defaulting to Guid.Empty, unlike the long ID used by
        /// CreditNoteReasonCodesEntity and CustTransDTEntity.
        /// </summary>
        public Guid ID { get; set; }
        public decimal IntRate { get; set; }
        public string Description { get; set; }
        public string strCustDesc { get; set; }
        public string Country { get; set; }
        public string Term { get; set; }
        public int? Department { get; set; }

        public string Currency { get; set; }
        public decimal BalDueF { get; set; }
        public decimal YTDPurchF { get; set; }
        public decimal OpenOrdersF { get; set; }

        /// <summary>
        /// Field7 to Field12 are strings and Field13 to Field18 are bools defaulting to false; none
        /// carries a meaning inside this class.
        /// </summary>
        public string Field7 { get; set; }
        public string Field8 { get; set; }
        public string Field9 { get; set; }
        public string Field10 { get; set; }
        public string Field11 { get; set; }
        public string Field12 { get; set; }
        public bool Field13 { get; set; }
        public bool Field14 { get; set; }
        public bool Field15 { get; set; }
        public bool Field16 { get; set; }
        public bool Field17 { get; set; }
        public bool Field18 { get; set; }

        public string EmailInv { get; set; }
        public string EmailStat { get; set; }
        public string Category { get; set; }
        public string strCustCategory { get; set; }
        public string CountryCode { get; set; }

        public string TenderType { get; set; }
        public decimal TradeDiscPerc { get; set; }
        public decimal CreditLimitOverride { get; set; }
        public DateTime? CreditLimitExpiryDate { get; set; }
        public int PartialBackorders { get; set; }
        public bool IsWithholdTax { get; set; }
        public string WithholdTaxCode { get; set; }
        public string INVFormDocName { get; set; }
        public string ORDFormDocName { get; set; }
        public bool IsMatrixType { get; set; }
        public string MatrixType { get; set; }
        public string ParentCust { get; set; }

        public string ValueBased { get; set; }
        public bool IsInvWorkflowNew { get; set; }
        public bool IsInvWorkflowDA { get; set; }
        public bool IsInvWorkflowSO { get; set; }

        public string Website { get; set; }
        public string RSTTerminalSync { get; set; }
        public string Contact2 { get; set; }
        public string Suburb { get; set; }
        public string EmailOso { get; set; }
        public int NAPrintMethod { get; set; }
        public string DelMethodCode { get; set; }
        public string CustomerType { get; set; }
        public string SalesName { get; set; }
        public string Center { get; set; }

        public decimal OpenQuotes { get; set; }
     
        /// <summary>
        /// IsRowSelected follows the same store-then-notify shape as IsInactive, with no equality
        /// check, so setting it to its current value still calls OnPropertyChanged.
        /// </summary>
        private bool _isRowSelected { get; set; }

        public bool IsRowSelected
        {
            get { return _isRowSelected; }
            set
            {
                _isRowSelected = value;
                OnPropertyChanged("IsRowSelected");
            }
        }

        public string KenyaCustPin { get; set; }        
        public string CurrencySymbol { get; set; }
        public bool IsExclCommission { get; set; }

        public string FaceBook { get; set; }
        public string LinkedIn { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }

        private DateTime _excelPricelistEndDate { get; set; }
        public DateTime ExcelPricelistEndDate
        {
            get { return _excelPricelistEndDate; }
            set
            {
                _excelPricelistEndDate = value;
                OnPropertyChanged("ExcelPricelistEndDate");
            }
        }
     
        public string GLNumberAR { get; set; }
        public string GLNumberDeposit { get; set; }
        public string ARAccount { get; set; }
        public string DepositAccount { get; set; }
        public string ARAcctDesc { get; set; }
        public string DepositAcctDesc { get; set; }
        public string PL_HomeCurrencyCode { get; set; }
        public string CurrentUser { get; set; }
        /// <summary>
        /// ARAccountBalance, DepositAccountBalance and the two journal dates are stored values;
        /// this class does not compute them from ARAccount or DepositAccount.
        /// </summary>
        public decimal ARAccountBalance { get; set; }
        public decimal DepositAccountBalance { get; set; }
        public DateTime ARJournalDate { get; set; }
        public DateTime DepositJournalDate { get; set; }

        public string DocPassword { get; set; }
        public string CustTPIN { get; set; }
        public string eComPassword { get; set; }

        public bool IsSynctoWebstore { get; set; }
        public string WebstoreEmail { get; set; }
        #endregion

        #region Model Binding
        /// <summary>
        /// The backing field _displayValue is public, so code that writes it directly changes
        /// DisplayValue without the OnPropertyChanged call that the property setter makes.
        /// </summary>
        public string _displayValue;
        public string DisplayValue
        {
            get { return _displayValue; }
            set { _displayValue = value; OnPropertyChanged("DisplayValue"); }
        }

        public string Value { get; set; }
        public bool IsHP { get; set; }
        public bool Select { get; set; }
        public bool IsCustExclCommission { get; set; }       
        public bool Home { get; set; }

        public string TransactionType { get; set; }

        /// <summary>
        /// Picture is a byte array that reads null until set; the property holds the array
        /// reference it is given, so later changes to that array show through it.
        /// </summary>
        public byte[] Picture { get; set; }

        public string DocumentNo { get; set; }
        #endregion

        #region Kenya

        /// <summary>
        /// These strings are separate from the decimal OpenOrders, BalDue and YTDPurch; nothing in
        /// this class derives one from the other.
        /// </summary>
        public string CustomerDesc { get; set; }
        public string ConditionalOpenOrders { get; set; }
        public string ConditionalBalDue { get; set; }
        public string ConditionalYTDPurch { get; set; }

        #endregion  
    }
}
