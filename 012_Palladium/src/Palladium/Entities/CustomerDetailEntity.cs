/*
 * Carries one customer's full record: contact and address details, balances, credit settings,
 * custom fields, GL account settings and workflow flags. Public list fields hold related
 * locations, transactions, invoices, items and files. The class derives from BaseEntity, and only
 * IsRowSelected calls OnPropertyChanged when set. The parameterless constructor does nothing, so
 * every list stays null and each non-nullable DateTime reads as DateTime.MinValue until it is
 * assigned.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class CustomerDetailEntity : BaseEntity
    {
        #region Variables

        private bool _isRowSelected;
        /// <summary>
        /// This is a public field rather than a property, so assigning it runs no code.
        /// </summary>
        public bool IsChkTargets;

        /// <summary>
        /// CustomerExList and CustomerExWTList share an element type but are separate lists, and
        /// nothing here links their contents.
        /// </summary>
        public List<CustomerExCustomEntity> CustomerExList;
        public List<CustomerExCustomEntity> CustomerExWTList;

        public List<CustomerLocEntity> CustomerLocList;
        public List<CustomersTEntity> CustomersTList;
        public List<InvoiceDocEntity> InvoiceDocList;
        public List<CustomerTransactionEntity> CustomerTransactionsList;
        public List<CustomerTransactionDTEntity> CustomerTransactionsDTList;
        public List<InvCustomerEntity> CustomerItemsData;
        public List<InventoryEntity> InventoryData;
        public List<CustomSalesPersonFEntity> FilesList;

        //Customer Invoice
        public List<CustomerInvoice> CustomerInvoiceCopy;
        /// <summary>
        /// OldCustomerInvoiceCopy is a distinct list from CustomerInvoiceCopy, but if both hold the
        /// same CustomerInvoice instances, an edit made through one shows through the other.
        /// </summary>
        public List<CustomerInvoice> OldCustomerInvoiceCopy;
        /// <summary>
        /// This list is separate from InvoiceDocList, and nothing in this class copies one into the
        /// other.
        /// </summary>
        public List<InvoiceDocEntity> InvoiceDocListCopy;

        #endregion

        /// <summary>
        /// Leaves every member at its default: lists and strings null, numbers zero and bools
        /// false.
        /// </summary>
        public CustomerDetailEntity()
        {

        }

        /// <summary>
        /// CustomerName and CustName are independent strings, and nothing here keeps them equal.
        /// </summary>
        public string CustomerName { get; set; }

        public string CustName { get; set; }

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
        /// BalDue, YTDPurch and OpenOrders each have an F-suffixed counterpart further down. The
        /// pairs are stored independently, and nothing here converts between them.
        /// </summary>
        public Decimal BalDue { get; set; }

        public Decimal YTDPurch { get; set; }

        public Decimal OpenOrders { get; set; }

        /// <summary>
        /// DelMethod is an int while DelMethodCode below is a string, and the two are set
        /// separately.
        /// </summary>
        public int DelMethod { get; set; }

        public bool IsCreditCtrl { get; set; }

        /// <summary>
        /// CreditLimit, CreditLimitOverride and CreditLimitExpiryDate are stored as given, and this
        /// class applies no credit check or expiry logic.
        /// </summary>
        public decimal CreditLimit { get; set; }

        public bool IsCreditHold { get; set; }

        public bool IsInactive { get; set; }

        /// <summary>
        /// Non-nullable, so an unset Updated reads as DateTime.MinValue rather than null. Since,
        /// CurrentYrStarts, JourDateAR and JourDateDeposit behave the same way.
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

        public Guid ID { get; set; }

        public decimal IntRate { get; set; }

        public string CustDesc { get; set; }

        public string Description { get; set; }

        public string Country { get; set; }

        public string Term { get; set; }

        public int? Department { get; set; }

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

        public string CustCategory { get; set; }

        public string Category { get; set; }

        public string CountryCode { get; set; }

        public string TenderType { get; set; }

        public decimal TradeDiscPerc { get; set; }

        public decimal CreditLimitOverride { get; set; }

        /// <summary>
        /// Nullable, unlike most dates here, so the absence of an expiry date can be held as null.
        /// </summary>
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

        public string CustTPIN { get; set; }

        public string KenyaCustPin { get; set; }

        public string SalesName { get; set; }

        public string Center { get; set; }

        public decimal OpenQuotes { get; set; }        

        /// <summary>
        /// Stores the value in _isRowSelected and then calls OnPropertyChanged with the property
        /// name, even when the new value equals the old one.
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
        /// These three names are held separately, so setting NewCustNameForCustomerContactTable
        /// leaves CustName and OldName unchanged.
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

        /// <summary>
        /// AcctARc and OldARAcc sit beside IsARAccountChange, AcctBal and JourDateAR. The flag is
        /// set independently and is not derived from comparing the two accounts.
        /// </summary>
        public string AcctARc { get; set; }

        public string OldARAcc { get; set; }

        public decimal AcctBal { get; set; }

        public bool IsARAccountChange { get; set; }

        public DateTime JourDateAR { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// AcctDepositc, OldDeposit, IsDepositAccountChange and JourDateDeposit repeat that layout
        /// for the deposit account, again with no comparison done here.
        /// </summary>
        public string AcctDepositc { get; set; }

        public string OldDeposit { get; set; }

        public decimal DepositAccountBalance { get; set; }

        public bool IsDepositAccountChange { get; set; }

        public DateTime JourDateDeposit { get; set; }

        /// <summary>
        /// This is an auto-property, unlike the public list fields above, and it also starts null.
        /// </summary>
        public List<AuthorizeTrackingEntity> AuthorizeTrackingList { get; set; }

        public byte[] Picture { get; set; }
        public bool IsSynctoWebstore { get; set; }
        public string WebstoreEmail { get; set; }

        public string DocPassword { get; set; }
        public string TransactionType { get; set; }

        public bool IsESDEnabled { get; set; }

        public string ESDCountry { get; set; }

    }
}
