/*
 * Flat import and export row with no base class, change notification or logic. Properties named
 * like document values (dates, customer, totals, discount, currency) sit beside properties named
 * like one line's values (part, quantity, prices, tax) and a serial or lot entry (SerialNumber,
 * BinCode, ExpiryDate). Nothing derives totals, formatted strings or F-suffixed amounts from other
 * properties, so whoever builds the row must fill each one. Unassigned DateTime properties read as
 * DateTime.MinValue, unassigned decimals as 0 and unassigned strings as null.
 */
using System;

namespace Palladium.Entities
{
    public class InvoiceDocImportExportEntity
    {
        /// <summary>
        /// The explicit empty constructor does nothing beyond the implicit default one, so all
        /// properties start at their type defaults.
        /// </summary>
        public InvoiceDocImportExportEntity()
        {
        }
        public string Invoice { get; set; }
        public DateTime ActualDate { get; set; }
        public DateTime EntryDate { get; set; }
        /// <summary>
        /// Journal is a non-nullable long, so an unset journal reads as 0 rather than null.
        /// </summary>
        public long Journal { get; set; }
        public string DocID { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime RequiredDate { get; set; }
        /// <summary>
        /// IsReservedNumber and ReservedNumber are set independently; nothing clears ReservedNumber
        /// when the flag is false.
        /// </summary>
        public bool IsReservedNumber { get; set; }
        public string ReservedNumber { get; set; }
        public string UserName { get; set; }
        public string CustomerNo { get; set; }
        public string CustomerName { get; set; }
        public string CustomerDesc { get; set; }
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        public string Reference { get; set; }
        public decimal SubTotal { get; set; }
        public decimal VAT { get; set; }
        public string DeliveryMethod { get; set; }
        public decimal DeliveryCost { get; set; }
        public decimal Total { get; set; }
        public bool FromSO { get; set; }
        public string SONumber { get; set; }
        public bool IsPrinted { get; set; }
        public bool IsEmailed { get; set; }
        public string SalesName { get; set; }
        public string AddInfo { get; set; }
        public string Currency { get; set; }
        public bool IsForeign { get; set; }
        /// <summary>
        /// The F-suffixed amounts pair with the unsuffixed ones and with IsForeign and Exchange,
        /// but the class converts nothing. For example, SubTotal 100 with Exchange 2 leaves
        /// SubTotalF at 0 until the caller assigns it.
        /// </summary>
        public decimal SubTotalF { get; set; }
        public decimal VATF { get; set; }
        public decimal DeliveryCostF { get; set; }
        public decimal TotalF { get; set; }
        public decimal Exchange { get; set; }
        public string Term { get; set; }
        /// <summary>
        /// Dept, a string, and Deprtment, an int, are two independent properties; filling one
        /// leaves the other at null or 0.
        /// </summary>
        public string Dept { get; set; }
        public int Deprtment { get; set; }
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
        /// <summary>
        /// Field13 and Field14 are DateTime, unlike the string fields before them, so an empty
        /// value reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Field13 { get; set; }
        public DateTime Field14 { get; set; }
        public decimal DiscPerc { get; set; }
        public decimal DiscAmt { get; set; }
        public decimal DiscAmtF { get; set; }
        public string FreehandQuoteDocNumber { get; set; }
        public string statusCode { get; set; }
        public string PartExtendedDesc { get; set; }
        /// <summary>
        /// From here the properties are named for a single line. One instance holds a single
        /// LineNo, so each further line needs its own instance.
        /// </summary>
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string PartDesc { get; set; }
        public string Location { get; set; }
        public decimal Qty { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// PriceEaExc, LineTotExc, LineTaxAmt, PriceEaInc and LineTotInc are stored separately.
        /// Nothing keeps LineTotExc equal to Qty times PriceEaExc, or LineTotInc equal to
        /// LineTotExc plus LineTaxAmt.
        /// </summary>
        public decimal PriceEaExc { get; set; }
        public decimal LineTotExc { get; set; }
        public decimal LineTaxAmt { get; set; }
        public decimal PriceEaInc { get; set; }
        public decimal LineTotInc { get; set; }
        public string TaxCode { get; set; }
        public decimal PriceEaExcF { get; set; }
        public decimal LineTotExcF { get; set; }
        public decimal LineTaxAmtF { get; set; }
        /// <summary>
        /// UnitPriceIncIF and LineTotalIncIF are a separate pair from EaIncTaxF and TotIncTaxF
        /// below; setting one pair leaves the other at 0.
        /// </summary>
        public decimal UnitPriceIncIF { get; set; }
        public decimal LineTotalIncIF { get; set; }
        public string InvField1 { get; set; }
        public string InvField2 { get; set; }
        public string InvField3 { get; set; }
        public string InvField4 { get; set; }
        public string InvField5 { get; set; }
        public string InvField6 { get; set; }
        public string LineField1 { get; set; }
        public string LineField2 { get; set; }
        public string LineField3 { get; set; }
        public string LineField4 { get; set; }
        public string LineField5 { get; set; }
        public string LineField6 { get; set; }
        public string LineField7 { get; set; }
        public string LineField8 { get; set; }
        public string LineField9 { get; set; }
        public string LineField10 { get; set; }
        public string LineField11 { get; set; }
        public string LineField12 { get; set; }
        /// <summary>
        /// Line discount values are independent of the document DiscPerc and DiscAmt above; nothing
        /// rolls them up.
        /// </summary>
        public decimal LineDiscPerc { get; set; }
        public decimal LineDiscAmt { get; set; }
        public decimal LineDiscAmtF { get; set; }
        public bool IsContainerItem { get; set; }
        public decimal ItemWeight { get; set; }
        public decimal VolumetricWeight { get; set; }
        public bool IsPODRequired { get; set; }
        /// <summary>
        /// The Formatted strings are not derived from SubTotal, DiscAmt, VAT, Total or
        /// DeliveryCost, so changing a number leaves its string as it was.
        /// </summary>
        public string SubFormatted { get; set; }
        public string DiscountFormatted { get; set; }
        public string VATFormatted { get; set; }
        public string TotalFormatted { get; set; }
        public string DeliveryCostFormatted { get; set; }
        public decimal BuyoutCost { get; set; }
        public decimal EaIncTaxF { get; set; }
        public decimal TotIncTaxF { get; set; }
        /// <summary>
        /// InventoryField1 to InventoryField6 are separate from InvField1 to InvField6 above,
        /// despite the similar names.
        /// </summary>
        public string InventoryField1 { get; set; }
        public string InventoryField2 { get; set; }
        public string InventoryField3 { get; set; }
        public string InventoryField4 { get; set; }
        public string InventoryField5 { get; set; }
        public string InventoryField6 { get; set; }
        public string BinCode { get; set; }
        public string SerialNumber { get; set; }
        public bool IsExpiryDate { get; set; }

        /// <summary>
        /// ExpiryDate is non-nullable, so it holds a date even when IsExpiryDate is false:
        /// DateTime.MinValue unless set. Readers should check the flag before using the date.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
    }
}
