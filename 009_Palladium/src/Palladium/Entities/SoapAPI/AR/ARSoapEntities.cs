// SOAP API request and response shapes of the AR services, written from the 009 SoapAPI services and the 014 SoapAPIController that use them.
using System;
using System.Collections.Generic;

namespace Palladium.Entities.SoapAPI.AR
{
    /// <summary>A sales document (order, quote, invoice, credit note) as posted by a client.</summary>
    public class Document
    {
        /// <summary>
        /// This document has the same header shape as the AP document, with customer fields in
        /// place of vendor fields, and its values are carried as sent with no validation or
        /// totalling.
        /// </summary>
        public string UserName { get; set; }
        public string DocNo { get; set; }
        public DateTime DocDate { get; set; }
        public DateTime ReqDate { get; set; }
        public string CustNumber { get; set; }
        public string CurrencyCode { get; set; }
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        public string Reference { get; set; }
        public decimal SubTotal { get; set; }
        /// <summary>
        /// DiscountPerc is nullable here, unlike the AP document's plain decimal, so an absent
        /// discount stays null.
        /// </summary>
        public decimal? DiscountPerc { get; set; }
        public decimal Tax { get; set; }
        public decimal Total { get; set; }
        public string Notes { get; set; }
        public string SalesName { get; set; }
        public string AdditionalInfo { get; set; }
        public decimal? ExchangeRate { get; set; }
        public string CreditNoteReason { get; set; }
        public string Term { get; set; }
        public string Department { get; set; }
        /// <summary>
        /// Bookmark is bool? here, so null stays distinct from false.
        /// </summary>
        public bool? Bookmark { get; set; }
        public string QuoteDocNumber { get; set; }
        public string DelMethodCode { get; set; }
        /// <summary>
        /// DelMethodCost, TotalWeight and TotalVolWeight are nullable and are not derived from the
        /// lines.
        /// </summary>
        public decimal? DelMethodCost { get; set; }
        public decimal? TotalWeight { get; set; }
        public decimal? TotalVolWeight { get; set; }
        public string Field01 { get; set; }
        public string Field02 { get; set; }
        public string Field03 { get; set; }
        public string Field04 { get; set; }
        public string Field05 { get; set; }
        public string Field06 { get; set; }
        public string Field07 { get; set; }
        public string Field08 { get; set; }
        public string Field09 { get; set; }
        public string Field10 { get; set; }
        public string Field11 { get; set; }
        public string Field12 { get; set; }
        /// <summary>
        /// Lines reuses AP.DocumentLine, so sales lines carry the same bins and serial numbers as
        /// purchase lines and change whenever that class changes.
        /// </summary>
        public List<AP.DocumentLine> Lines { get; set; }
    }

    /// <summary>Header of one sales document as returned by an enquiry.</summary>
    public class DocumentEnquiry
    {
        /// <summary>
        /// DocumentType is a byte, so it holds 0 to 255, and which number means which document kind
        /// is not defined in this class.
        /// </summary>
        public byte DocumentType { get; set; }
        public string DocumentNumber { get; set; }
        public DateTime DocumentDate { get; set; }
        public DateTime RequiredDate { get; set; }
        public string UserName { get; set; }
        public string CurrencyCode { get; set; }
        public string CustomerNumber { get; set; }
        public string CustomerName { get; set; }
        public string Reference { get; set; }
        public string Notes { get; set; }
        public string SalesName { get; set; }
        public string AdditionalInfo { get; set; }
        public string Term { get; set; }
        /// <summary>
        /// Status is a string rather than an enum, so any value can appear.
        /// </summary>
        public string Status { get; set; }
        public string PartExtendedDesc { get; set; }
        public string Field01 { get; set; }
        public string Field02 { get; set; }
        public string Field03 { get; set; }
        public string Field04 { get; set; }
        public string Field05 { get; set; }
        public string Field06 { get; set; }
        public string Field07 { get; set; }
        public string Field08 { get; set; }
        public string Field09 { get; set; }
        public string Field10 { get; set; }
        public string Field11 { get; set; }
        public string Field12 { get; set; }
        /// <summary>
        /// Enquiry lines use DocumentLineEnquiry, not the posting line type.
        /// </summary>
        public List<DocumentLineEnquiry> Lines { get; set; }
    }

    /// <summary>
    /// One enquiry line that carries quantities, prices, discounts and costs as given to it, with
    /// none of them computed here.
    /// </summary>
    public class DocumentLineEnquiry
    {
        public int LineNumber { get; set; }
        public string PartNumber { get; set; }
        public string PartDesc { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// Quantity and QuantityRemain are separate values, and StockQuantity with
        /// StockQuantityRemaining carries the same pair in StockUnitOfMeasure; nothing here
        /// converts between them.
        /// </summary>
        public decimal Quantity { get; set; }
        public string UnitOfMeasure { get; set; }
        public decimal QuantityRemain { get; set; }
        /// <summary>
        /// The Excl and Incl pairs are held side by side, and the class does not check that an Incl
        /// figure equals its Excl figure plus LineTaxAmt.
        /// </summary>
        public decimal UnitPriceExcl { get; set; }
        public decimal LineTotalExcl { get; set; }
        public decimal LineTaxAmt { get; set; }
        public decimal UnitPriceIncl { get; set; }
        public decimal LineTotalIncl { get; set; }
        public string TaxCode { get; set; }
        /// <summary>
        /// The F-suffixed amounts repeat the five price and total figures as a second set, stored
        /// independently of the first.
        /// </summary>
        public decimal UnitPriceExclF { get; set; }
        public decimal LineTotalExclF { get; set; }
        public decimal LineTaxAmtF { get; set; }
        public decimal UnitPriceInclF { get; set; }
        public decimal LineTotalInclF { get; set; }
        /// <summary>
        /// InvField01 to InvField06 are six fields kept apart from the twelve LineField values.
        /// </summary>
        public string InvField01 { get; set; }
        public string InvField02 { get; set; }
        public string InvField03 { get; set; }
        public string InvField04 { get; set; }
        public string InvField05 { get; set; }
        public string InvField06 { get; set; }
        public string LineField01 { get; set; }
        public string LineField02 { get; set; }
        public string LineField03 { get; set; }
        public string LineField04 { get; set; }
        public string LineField05 { get; set; }
        public string LineField06 { get; set; }
        public string LineField07 { get; set; }
        public string LineField08 { get; set; }
        public string LineField09 { get; set; }
        public string LineField10 { get; set; }
        public string LineField11 { get; set; }
        public string LineField12 { get; set; }
        /// <summary>
        /// LineDiscountPerc, LineDiscountAmt and LineDiscountAmtF are all stored, and none is
        /// recalculated from the others.
        /// </summary>
        public decimal LineDiscountPerc { get; set; }
        public decimal LineDiscountAmt { get; set; }
        public decimal LineDiscountAmtF { get; set; }
        public decimal StockQuantity { get; set; }
        public string StockUnitOfMeasure { get; set; }
        public decimal StockQuantityRemaining { get; set; }
        /// <summary>
        /// StandardCost, LastPPUnit and CostOfGoodsSold are carried per line alongside the selling
        /// figures.
        /// </summary>
        public decimal StandardCost { get; set; }
        public decimal LastPPUnit { get; set; }
        public decimal CostOfGoodsSold { get; set; }
        /// <summary>
        /// BinIds uses a type from the AP namespace, so the enquiry's bin shape is shared with that
        /// namespace.
        /// </summary>
        public List<AP.DocumentLineBinExtEnquiry> BinIds { get; set; }
    }

    /// <summary>A customer as posted by a client; the nullable values stand for "not given".</summary>
    public class Customer
    {
        /// <summary>
        /// Number is a plain string, and no format or uniqueness is enforced in this class.
        /// </summary>
        public string Number { get; set; }
        public string Name { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Postal { get; set; }
        public string Phone { get; set; }
        public string Cell { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string VAT { get; set; }
        public string CK { get; set; }
        public string DelMethod { get; set; }
        /// <summary>
        /// CreditCtrl, CreditLimit and OnHold are nullable, so a posting can leave each one unset
        /// (null) instead of sending false or 0.
        /// </summary>
        public bool? CreditCtrl { get; set; }
        public decimal? CreditLimit { get; set; }
        public bool? OnHold { get; set; }
        public string ContactName { get; set; }
        public string Field01 { get; set; }
        public string Field02 { get; set; }
        public string Field03 { get; set; }
        public string Field04 { get; set; }
        public string Field05 { get; set; }
        public string Field06 { get; set; }
        public string Field07 { get; set; }
        public string Field08 { get; set; }
        public string Field09 { get; set; }
        public string Field10 { get; set; }
        public string Field11 { get; set; }
        public string Field12 { get; set; }
        public string Notes { get; set; }
        public string Pricelist { get; set; }
        /// <summary>
        /// IntRate is nullable for the same reason.
        /// </summary>
        public decimal? IntRate { get; set; }
        public string TaxCode { get; set; }
        public string Term { get; set; }
        public string Department { get; set; }
        public string CurrencyCode { get; set; }
        public string EmailInv { get; set; }
        public string EmailStat { get; set; }
        public string Category { get; set; }
        public string CountryCode { get; set; }
        public string SalesName { get; set; }
        public decimal? TradeDiscountPerc { get; set; }
        /// <summary>
        /// The three InvoiceWorkflow values are strings here, whereas Vendor types them as bool.
        /// </summary>
        public string InvoiceWorkflowNew { get; set; }
        public string InvoiceWorkflowDA { get; set; }
        public string InvoiceWorkflowSO { get; set; }
        public string WebSite { get; set; }
        public string EmailOso { get; set; }
        /// <summary>
        /// NaPrintMethod is an int?, so null stays distinct from 0.
        /// </summary>
        public int? NaPrintMethod { get; set; }
        public string DelMethodCode { get; set; }
        /// <summary>
        /// The two GL account numbers are plain strings, and nothing here checks that the accounts
        /// exist.
        /// </summary>
        public string AccountGLNumberAR { get; set; }
        public string AccountGLNumberDeposite { get; set; }
        /// <summary>
        /// CustTPIN and KenyaCustPin are separate strings, and nothing here links one to the other.
        /// </summary>
        public string CustTPIN { get; set; }
        public string KenyaCustPin { get; set; }
        /// <summary>
        /// ShippingLocations is not initialised, so it is null when no locations are posted.
        /// </summary>
        public List<ShippingLocation> ShippingLocations { get; set; }
    }

    /// <summary>
    /// One shipping address of a customer in which every value is a string, including SalesPerson,
    /// which is a name string rather than a SalesPerson object.
    /// </summary>
    public class ShippingLocation
    {
        public string Number { get; set; }
        public string Name { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Postal { get; set; }
        public string CountryCode { get; set; }
        public string Country { get; set; }
        public string DeliveryRouteCode { get; set; }
        public string SalesPerson { get; set; }
    }

    /// <summary>
    /// A sales person whose only identifying value is SalesName, the same member name that
    /// SoapSalesPersonResult carries.
    /// </summary>
    public class SalesPerson
    {
        public string SalesName { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Postal { get; set; }
        public string Phone { get; set; }
        public string Cell { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Notes { get; set; }
        public string CountryCode { get; set; }
        public string Facebook { get; set; }
        public string LinkedIn { get; set; }
        public string Skype { get; set; }
    }

    /// <summary>
    /// A department identified by an int Number, matching the int Number in SoapDepartmentResult.
    /// </summary>
    public class Department
    {
        public int Number { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public bool IsEdit { get; set; }
        /// <summary>
        /// Accounts lists plain account numbers through AccountDept, while AccountEntities holds
        /// AccountEntity objects; the two lists are independent and both start null.
        /// </summary>
        public List<AccountDept> Accounts { get; set; }
        public List<AccountEntity> AccountEntities { get; set; }
    }

    /// <summary>
    /// Wraps one account number string so that it can sit in the Accounts list.
    /// </summary>
    public class AccountDept
    {
        public string AccountNumber { get; set; }
    }

    /// <summary>A customer receipt with the invoices it is applied to.</summary>
    public class Receipt
    {
        /// <summary>
        /// A receipt header together with the lines that apply it to invoices; DocDate is
        /// non-nullable, so it reads DateTime.MinValue if not sent.
        /// </summary>
        public string UserName { get; set; }
        public string DocNo { get; set; }
        public DateTime DocDate { get; set; }
        public string CustNumber { get; set; }
        public string TenderType { get; set; }
        public string IntAccount { get; set; }
        public string Comment { get; set; }
        public string Department { get; set; }
        /// <summary>
        /// Deposit is nullable, so null means none was given rather than 0.
        /// </summary>
        public decimal? Deposit { get; set; }
        public List<ReceiptLine> Lines { get; set; }
    }

    /// <summary>
    /// One application of the receipt to an invoice, identified by that invoice's document number.
    /// </summary>
    public class ReceiptLine
    {
        public string InvoiceDocNo { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// DiscountTaken is nullable while Amount is not, so every line has an amount (0 if unset)
        /// but may omit a discount.
        /// </summary>
        public decimal? DiscountTaken { get; set; }
    }

    /// <summary>
    /// Success and Total are independent int counts held beside the per-customer results, and
    /// nothing here derives them from the Customers list.
    /// </summary>
    public class SoapCustomerResponse : BaseEntity
    {
        public int Success { get; set; }
        public int Total { get; set; }
        public List<SoapCustomerResult> Customers { get; set; }
    }

    /// <summary>
    /// The result for one customer, identified by Number, with a Status string and an ErrorMessage.
    /// </summary>
    public class SoapCustomerResult
    {
        public string Number { get; set; }
        public string Status { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// This follows the same pattern as the customer response, for sales persons.
    /// </summary>
    public class SoapSalesPersonResponse : BaseEntity
    {
        public int Success { get; set; }
        public int Total { get; set; }
        public List<SoapSalesPersonResult> SalesPersons { get; set; }
    }

    public class SoapSalesPersonResult
    {
        public string SalesName { get; set; }
        public string Status { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// The same pattern, for departments.
    /// </summary>
    public class SoapDepartmentResponse : BaseEntity
    {
        public int Success { get; set; }
        public int Total { get; set; }
        public List<SoapDepartmentResult> Departments { get; set; }
    }

    public class SoapDepartmentResult
    {
        public int Number { get; set; }
        public string Status { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// The same pattern, for receipts, with each result identified by DocNo.
    /// </summary>
    public class SoapReceiptResponse : BaseEntity
    {
        public int Success { get; set; }
        public int Total { get; set; }
        public List<SoapReceiptResult> Receipts { get; set; }
    }

    public class SoapReceiptResult
    {
        public string DocNo { get; set; }
        public string Status { get; set; }
        public string ErrorMessage { get; set; }
    }
}
