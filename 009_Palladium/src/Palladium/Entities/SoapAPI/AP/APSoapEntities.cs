// SOAP API request shapes of the AP service, written from the 009 APSoapAPIService and the 014 SoapAPIController that use them.
using System;
using System.Collections.Generic;

namespace Palladium.Entities.SoapAPI.AP
{
    /// <summary>A purchase document (order, quote, invoice, debit note, goods received) as posted by a client.</summary>
    public class Document
    {
        /// <summary>
        /// Header values are plain settable properties with no validation, so SubTotal, Tax and
        /// Total are whatever the client sends, and nothing here adds up the lines.
        /// </summary>
        public string UserName { get; set; }
        public string DocNo { get; set; }
        /// <summary>
        /// DocDate and ReqDate are non-nullable, so a document that omits them carries
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DocDate { get; set; }
        public DateTime ReqDate { get; set; }
        public string VendNumber { get; set; }
        public string CurrencyCode { get; set; }
        public string BoughtFrom { get; set; }
        public string ShipTo { get; set; }
        public string Reference { get; set; }
        public string VendInvoiceNbr { get; set; }
        public decimal SubTotal { get; set; }
        public decimal DiscountPerc { get; set; }
        public decimal Tax { get; set; }
        public decimal Total { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// ExchangeRate is nullable, so null (not given) stays distinct from an explicit 0.
        /// </summary>
        public decimal? ExchangeRate { get; set; }
        public string Term { get; set; }
        public string Department { get; set; }
        /// <summary>
        /// Bookmark is a plain bool here, while the AR document uses bool?, so this one cannot tell
        /// false from not given.
        /// </summary>
        public bool Bookmark { get; set; }
        public string QuoteDocNumber { get; set; }
        public string OrderOrQuoteDocNumber { get; set; }
        public string OrdRFQDocID { get; set; }
        public bool RFQConvert { get; set; }
        public string AdditionalInfo { get; set; }
        /// <summary>
        /// Field01 to Field12 are twelve free-text strings whose meaning is not fixed in this
        /// class.
        /// </summary>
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
        /// These weights are nullable and independent of each line's ItemWeight and
        /// VolumetricWeight, and no total is derived from the lines here.
        /// </summary>
        public decimal? NetItemWeight { get; set; }
        public decimal? NetVolumetricWeight { get; set; }
        public string ConvertGRVNumber { get; set; }
        public string PurchaseDocNumber { get; set; }
        public string DeliveryNoteNumber { get; set; }
        /// <summary>
        /// Lines is not initialised, so it is null until a client sends lines.
        /// </summary>
        public List<DocumentLine> Lines { get; set; }
    }

    /// <summary>One line of a posted purchase or sales document (the AR documents use it too).</summary>
    public class DocumentLine
    {
        /// <summary>
        /// The AR Document also uses this class for its Lines, so a change to any member here
        /// changes both purchase and sales postings.
        /// </summary>
        public int LineNo { get; set; }
        public string PODocNo { get; set; }
        public string PartNumber { get; set; }
        public string PartDesc { get; set; }
        public string PartExtendedDesc { get; set; }
        public string Type { get; set; }
        public string Location { get; set; }
        public decimal Qty { get; set; }
        public string UnitOfMeasure { get; set; }
        /// <summary>
        /// IsPriceTaxInclusive is a flag carried beside UnitPrice, while LineTax and LineTotal are
        /// carried as sent and are not calculated here.
        /// </summary>
        public bool IsPriceTaxInclusive { get; set; }
        public decimal UnitPrice { get; set; }
        /// <summary>
        /// LineDiscountPerc is nullable, unlike the header DiscountPerc, so a line can leave it
        /// unset.
        /// </summary>
        public decimal? LineDiscountPerc { get; set; }
        public decimal LineTax { get; set; }
        public decimal LineTotal { get; set; }
        public string TaxCode { get; set; }
        public decimal? ItemWeight { get; set; }
        public decimal? VolumetricWeight { get; set; }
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
        /// BinIds nests bins inside each line, and each bin nests serial numbers, giving a chain
        /// from document to line to bin to serial in which each level's list starts null.
        /// </summary>
        public List<DocumentLineBin> BinIds { get; set; }
    }

    /// <summary>
    /// One bin entry of a line with its own Quantity; nothing here checks that the bin quantities
    /// add up to the line's Qty.
    /// </summary>
    public class DocumentLineBin
    {
        public string BinCode { get; set; }
        public decimal Quantity { get; set; }
        public List<DocumentLineSerialNumber> SerialNumbers { get; set; }
    }

    /// <summary>
    /// One serial entry of a bin, where Quantity is decimal and LotExpiry is nullable, so a serial
    /// without an expiry leaves it null.
    /// </summary>
    public class DocumentLineSerialNumber
    {
        public string Serial { get; set; }
        public decimal Quantity { get; set; }
        public DateTime? LotExpiry { get; set; }
    }

    /// <summary>A vendor as posted by a client.</summary>
    public class Vendor
    {
        /// <summary>
        /// Vendor values are settable with no validation, and Number is a plain string with no
        /// format enforced here.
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
        public string VendorType { get; set; }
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
        public string TaxCode { get; set; }
        public string Term { get; set; }
        public string Department { get; set; }
        public string CurrencyCode { get; set; }
        public string Category { get; set; }
        public string CountryCode { get; set; }
        /// <summary>
        /// TradeDiscountPerc is nullable, so an absent discount stays null.
        /// </summary>
        public decimal? TradeDiscountPerc { get; set; }
        /// <summary>
        /// The three InvoiceWorkflow flags are bool here, whereas the AR Customer types them as
        /// string.
        /// </summary>
        public bool InvoiceWorkflowNew { get; set; }
        public bool InvoiceWorkflowDA { get; set; }
        public bool InvoiceWorkflowSO { get; set; }
        public string WebSite { get; set; }
        public string AccountGLNumberAP { get; set; }
        public string AccountGLNumberPrePay { get; set; }
    }
}
