/*
 * Carries one vendor's full record: contact and address details, balances, credit and tax
 * settings, custom fields, GL account settings and workflow flags. Public list fields hold related
 * locations, transactions, invoices, items, files and e-commerce data, and an ObservableCollection
 * holds bank details. The class derives from BaseEntity, and only IsRowSelected calls
 * OnPropertyChanged. The empty constructor creates no collections, so each list and AllBankDetail
 * stay null until assigned, and non-nullable dates read as DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Palladium.Entities.AccountsPayable;

namespace Palladium.Entities
{
    public class VendorDetailEntity : BaseEntity
    {
        #region Variables

        private bool _isRowSelected;
        /// <summary>
        /// This is a public field, so assigning it runs no code.
        /// </summary>
        public bool IsChkTargets;

        public List<CustomerExCustomEntity> CustomerExList;
        public List<CustomerExCustomEntity> CustomerExWTList;

        public List<CustomerLocEntity> CustomerLocList;
        public List<CustomersTEntity> CustomersTList;
        public List<InvoiceDocEntity> InvoiceDocList;
        public List<CustomerTransactionEntity> CustomerTransactionsList;
        public List<CustomerTransactionDTEntity> CustomerTransactionsDTList;
        /// <summary>
        /// It is named like the customer member but typed as List of InvVendorEntity, so code
        /// shared with CustomerDetailEntity cannot treat the two lists as the same type.
        /// </summary>
        public List<InvVendorEntity> CustomerItemsData;
        public List<InventoryEntity> InventoryData;
        public List<CustomSalesPersonFEntity> FilesList;

        /// <summary>
        /// VendECommData is a field and vendEcomEntity further down is a property of the same list
        /// type. They are separate members, so setting one leaves the other unchanged.
        /// </summary>
        public List<Palladium.Entities.AccountsPayable.VendEComEntity> VendECommData;
        /// <summary>
        /// ObservableCollection raises collection-change events on add and remove, unlike the List
        /// fields, but it is still null until assigned.
        /// </summary>
        public ObservableCollection<VendorBankDetailEntity> AllBankDetail;

        // Vendor invoice 
        public List<VendorInvoice> VendorInvoiceCopy;
        /// <summary>
        /// OldVendorInvoiceCopy and VendorInvoiceCopy are separate lists, but if they hold the same
        /// VendorInvoice instances, an edit made through one is visible through the other.
        /// </summary>
        public List<VendorInvoice> OldVendorInvoiceCopy;
        public List<InvoiceDocEntity> InvoiceDocListCopy;
        #endregion

        /// <summary>
        /// Does no initialisation, so every member keeps the default for its type.
        /// </summary>
        public VendorDetailEntity()
        {

        }

        public string VendorName { get; set; }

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

        public string DocPassword { get; set; }

        /// <summary>
        /// BalDue, YTDPurch and OpenOrders each have an F-suffixed counterpart, and the two sets
        /// are stored independently.
        /// </summary>
        public Decimal BalDue { get; set; }

        public Decimal YTDPurch { get; set; }

        public Decimal OpenOrders { get; set; }

        public int DelMethod { get; set; }

        public bool IsCreditCtrl { get; set; }

        public decimal CreditLimit { get; set; }

        public bool IsCreditHold { get; set; }

        /// <summary>
        /// IsInactive and IsEcommerceEnabledChecked are plain bools with no link to each other or
        /// to VendECommData.
        /// </summary>
        public bool IsInactive { get; set; }

        public bool IsEcommerceEnabledChecked { get; set; }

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

        public string VendTPIN { get; set; }

        public Guid ID { get; set; }

        public decimal IntRate { get; set; }

        public string Description { get; set; }

        public string Country { get; set; }

        public string Term { get; set; }

        /// <summary>
        /// Nullable, so an unset department is null rather than zero.
        /// </summary>
        public int? Department { get; set; }

        public string BuyerName { get; set; }

        public string Currency { get; set; }

        public Decimal BalDueF { get; set; }

        public Decimal YTDPurchF { get; set; }

        public Decimal OpenOrdersF { get; set; }

        public string Field7 { get; set; }

        public string Field8 { get; set; }

        public string Field9 { get; set; }

        public string Field10 { get; set; }

        public string Field11 { get; set; }

        public string Field12 { get; set; }

        public string EmailInv { get; set; }

        public string EmailStat { get; set; }

        public string Category { get; set; }

        public string CountryCode { get; set; }

        public string TenderType { get; set; }

        public decimal TradeDiscPerc { get; set; }

        public decimal CreditLimitOverride { get; set; }

        /// <summary>
        /// This date is nullable, but others such as Updated and Since are not, and those read as
        /// DateTime.MinValue when unset.
        /// </summary>
        public DateTime? CreditLimitExpiryDate { get; set; }

        public int PartialBackorders { get; set; }

        public bool IsWithholdTax { get; set; }

        public string WithholdTaxCode { get; set; }

        public string INVFormDocName { get; set; }

        public string ORDFormDocName { get; set; }

        public bool IsMatrixType { get; set; }

        public string MatrixType { get; set; }

        /// <summary>
        /// InvAccount is a separate string from GLNumberAR and AcctARc, and nothing here relates
        /// them.
        /// </summary>
        public string InvAccount { get; set; }

        public string ParentCust { get; set; }

        public string ValueBased { get; set; }

        public bool IsInvWorkflowNew { get; set; }

        public bool IsInvWorkflowDA { get; set; }

        public bool IsInvWorkflowSO { get; set; }

        /// <summary>
        /// IsInvWorkflowPO adds to the New, DA and SO flags. The four are independent, and more
        /// than one can be true.
        /// </summary>
        public bool IsInvWorkflowPO { get; set; }

        public string Website { get; set; }

        public string RSTTerminalSync { get; set; }

        public string Contact2 { get; set; }

        public string Suburb { get; set; }

        public string EmailOso { get; set; }

        public int NAPrintMethod { get; set; }

        public string DelMethodCode { get; set; }

        public string SalesName { get; set; }

        public string Center { get; set; }

        public decimal OpenQuotes { get; set; }        

        /// <summary>
        /// Stores the value in _isRowSelected and then calls OnPropertyChanged with the property
        /// name on every set, including when the value is unchanged.
        /// </summary>
        public bool IsRowSelected
        {
            get { return _isRowSelected; }
            set
            {
                _isRowSelected = value;
                OnPropertyChanged("IsRowSelected");
            }
        }

        public string CurrencySymbol { get; set; }

        public decimal APR { get; set; }

        #region common for vendor/customer

        /// <summary>
        /// These three names are held separately, and nothing here copies VendorName or OldName
        /// into them.
        /// </summary>
        public string CustNameForCustomerContactTable { get; set; }

        public string OldCustNameForCustomerContactTable { get; set; }

        public string NewCustNameForCustomerContactTable { get; set; }

        #endregion common for vendor/customer

        public Guid? CenterID { get; set; }

        public bool PL_HistoryOn { get; set; }

        public string CustomerChildrens { get; set; }

        public DateTime CurrentYrStarts { get; set; }

        public string OldName { get; set; }

        public string ParentCustNew { get; set; }

        public string ProfitCenters { get; set; }

        public bool IsExcludeFromCommission { get; set; }      

        /// <summary>
        /// Field13 to Field18 are bools, while Field1 to Field12 are strings.
        /// </summary>
        public bool Field13 { get; set; }

        public bool Field14 { get; set; }

        public bool Field15 { get; set; }

        public bool Field16 { get; set; }

        public bool Field17 { get; set; }

        public bool Field18 { get; set; }

        public string Facebook { get; set; }

        public string LinkedIn { get; set; }

        public string GLNumberAR { get; set; }

        public string GLNumberDeposit { get; set; }

        public bool IsAllowControlAccAR { get; set; }

        public string AcctARc { get; set; }

        public string OldARAcc { get; set; }

        public decimal AcctBal { get; set; }

        /// <summary>
        /// Set independently of AcctARc and OldARAcc, because no comparison of the two accounts
        /// happens in this class.
        /// </summary>
        public bool IsARAccountChange { get; set; }

        public DateTime JourDateAR { get; set; }

        public string UserName { get; set; }

        public string AcctDepositc { get; set; }

        public string OldDeposit { get; set; }

        public decimal DepositAccountBalance { get; set; }

        /// <summary>
        /// Likewise set independently of AcctDepositc and OldDeposit.
        /// </summary>
        public bool IsDepositAccountChange { get; set; }

        public DateTime JourDateDeposit { get; set; }

        #region vendor eCommerce

        public List<Palladium.Entities.AccountsPayable.VendEComEntity> vendEcomEntity { get; set; }

        #endregion
        /// <summary>
        /// This auto-property starts null, like the list fields.
        /// </summary>
        public List<AuthorizeTrackingEntity> AuthorizeTrackingList { get; set; }
    }
}
