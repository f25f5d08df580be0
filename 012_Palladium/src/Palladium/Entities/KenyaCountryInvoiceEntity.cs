/*
 * Defines data shapes for invoice fiscalisation in one country. These include a request helper
 * with header fields and a list of lines, a receipt status record holding raw request and response
 * text, a tax-code lookup result, device status flags, a name and active pair, and a stored
 * document record. Only the stored document record derives from BaseEntity; the others are plain
 * classes.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class KenyaCountryTransactionCentralizedAPIHelperEntity
    {
        public KenyaCountryTransactionCentralizedAPIHelperEntity()
        {
            // Lines starts as an empty list so callers can add to it straight away, but its public
            // setter still allows null to be assigned.
            Lines = new List<KenyaCentralizedAPILinesEntity>();
        }
        /// <summary>
        /// These string properties start as "" rather than null. ReturnsInvoiceNo has no
        /// initializer, so it alone defaults to null.
        /// </summary>
        public string CustomerDescription{ get; set; } = "";
        public string CustomerName{ get; set; } = "";
        public List<KenyaCentralizedAPILinesEntity> Lines { get; set; }
        public string DocNumber { get; set; } = "";
        public string customer_pin { get; set; } = "";
        public string invoice_pin { get; set; } = "";
        public string Headquarters { get; set; } = "";
        public string Address { get; set; } = "";
        public string PostalCode { get; set; } = "";
        public string RIN { get; set; } = "";
        /// <summary>
        /// Two independent flags; nothing here prevents both from being true.
        /// </summary>
        public bool IsInvoice { get; set; }
        public bool IsPOS { get; set; }
        public string ReturnsInvoiceNo { get; set; }
        public string ExemptionNo { get; set; } = "";
        public string OriginalDocNumber { get; set; } = "";
    }
    /// <summary>
    /// One line of the request. LineDiscPer and LineDiscAmount are both stored, and neither is
    /// derived from the other.
    /// </summary>
    public class KenyaCentralizedAPILinesEntity
    {
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string TaxCode { get; set; }
        public decimal TaxRate { get; set; }
        public string Unit { get; set; }
        public string HSCode { get; set; }
        public string HSDesc { get; set; }
        public decimal Price { get; set; }
        public decimal LineDiscPer { get; set; }
        public decimal LineDiscAmount { get; set; }
        public decimal Qty { get; set; }
    }
    /// <summary>
    /// Holds the result of one receipt call: invoice and QR values, option integers, five VAT group
    /// subtotals, device and system times, and the raw Request and Response strings together with
    /// the device's IP address and Port.
    /// </summary>
    public class ReceiptStatusEntity
    {
        public string InvoiceNum { get; set; }
        public string QRcode { get; set; }
        public int OptionIsReceiptOpened { get; set; }
        public string SalesNumber { get; set; }
        public decimal SubtotalAmountVATGA { get; set; }
        public decimal SubtotalAmountVATGB { get; set; }
        public decimal SubtotalAmountVATGC { get; set; }
        public decimal SubtotalAmountVATGD { get; set; }
        public decimal SubtotalAmountVATGE { get; set; }
        public int OptionReceiptFormat { get; set; }
        public int OptionClientReceipt { get; set; }
        public int OptionPowerDownInReceipt { get; set; }
        public decimal reserved5 { get; set; }
        /// <summary>
        /// DeviceTime and SystemTime are separate values, so a caller can compare the two.
        /// </summary>
        public DateTime DeviceTime { get; set; }
        public DateTime SystemTime { get; set; }
        public string Request { get; set; }
        public string Response { get; set; }
        public string CUPin { get; set; }
        public string SerialNumber { get; set; }
        public string IPAddress { get; set; }
        public int Port { get; set; }
        public string resultCd { get; set; }

    }
    /// <summary>
    /// Lookup result for one tax code, carrying its number, name, unit and VAT rate.
    /// </summary>
    public class HScodeRes
    {
        public decimal HS_Number { get; set; }
        public string HS_Code { get; set; }
        public string HS_Name { get; set; }
        public OptionTaxable OptionTaxable { get; set; }
        public string MesureUnit { get; set; }
        public decimal VAT_Rate { get; set; }
    }
    /// <summary>
    /// Nineteen boolean status flags. Their underscore names are kept exactly as written, so any
    /// code that matches them by name depends on this spelling.
    /// </summary>
    public class StatusResEntity
    {
        public bool Power_down_in_opened_fiscal_receipt { get; set; }
        public bool DateTime_not_set { get; set; }
        public bool DateTime_wrong { get; set; }
        public bool RAM_reset { get; set; }
        public bool Hardware_clock_error { get; set; }
        public bool Reports_registers_Overflow { get; set; }
        public bool Opened_Fiscal_Receipt { get; set; }
        public bool Receipt_Invoice_Type { get; set; }
        public bool SD_card_near_full { get; set; }
        public bool SD_card_full { get; set; }
        public bool CU_fiscalized { get; set; }
        public bool CU_produced { get; set; }
        public bool Paired_with_TIMS { get; set; }
        public bool Unsent_receipts { get; set; }
        public bool No_Sec_IC { get; set; }
        public bool No_certificates { get; set; }
        public bool Service_jumper { get; set; }
        public bool Missing_SD_card { get; set; }
        public bool Wrong_SD_card { get; set; }

    }
    /// <summary>
    /// Pairs a status name with whether it is active.
    /// </summary>
    public class KenyaStatusPropertyEntity
    {
        public bool IsActive { get; set; }
        public string Name { get; set; }
    }
    /// <summary>
    /// Persisted record of one fiscalisation call for an invoice document, keyed by InvDocID and
    /// TransactionType. It stores the raw request and response, the QR code and the returned
    /// invoice number.
    /// </summary>
    public class EFDInvoiceDocKenyaEntity : BaseEntity
    {
        public string InvDocID { get; set; }
        public int TransactionType { get; set; }
        public string RequestData { get; set; }
        public string ResponseData { get; set; }
        public string QRcode { get; set; }
        public string InvoiceNum { get; set; }
    }
}
