/*
 * Models an enquiry result as a header object with dates, party details, totals and twelve custom
 * fields that owns a list of line objects; each line owns a list of bin allocations, and each
 * allocation may carry serial or lot entries. Every value is stored as assigned: nothing here
 * computes totals, applies ExchangeRate, or refreshes the formatted strings from their decimals,
 * so whoever fills the objects must keep them consistent. Defaults are set per field and captured
 * when each object is constructed. LineDiscountAmt is the one setter that changes its input,
 * storing the negated value.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.SoapAPI.AP
{
    public class DocumentEnquiry
    {
        private string documentNumber = string.Empty;
        /// <summary>
        /// SystemDate starts at DateTime.Today, midnight of the day the object is built, while
        /// DocumentDate and RequiredDate start at DateTime.Now including the time of day; for an
        /// object built at 14:30, SystemDate reads 00:00 and the other two read 14:30 of the same
        /// day.
        /// </summary>
        private DateTime systemDate = DateTime.Today;
        /// <summary>
        /// These initializers run once per construction, so a long-lived instance keeps its
        /// creation time rather than tracking the clock, and two instances built moments apart can
        /// hold different values.
        /// </summary>
        private DateTime documentDate = DateTime.Now;
        private DateTime requiredDate = DateTime.Now;
        private string userName = string.Empty;
        /// <summary>
        /// vendorNumber, vendorName, accountNumber, buyerName and term start as null while the
        /// other strings start as string.Empty, so code reading an unfilled document must handle
        /// both null and empty.
        /// </summary>
        private string vendorNumber = null;
        private string vendorName = null;
        private string shipTo = string.Empty;
        private string reference = string.Empty;
        /// <summary>
        /// Amounts start at zero and are independent fields: assigning SubTotal and VAT does not
        /// update Total. For example, SubTotal 100 and VAT 15 leave Total at 0 until a caller
        /// assigns 115.
        /// </summary>
        private decimal subTotal = 0.0M;
        private decimal vat = 0.0M;
        private decimal total = 0.0M;
        private decimal delCost = 0.0M;
        /// <summary>
        /// Each F-suffixed amount, such as delCostF beside delCost, is a separate field with its
        /// own zero default; no code here converts between the pair, so both must be assigned.
        /// </summary>
        private decimal delCostF = 0.0M;
        /// <summary>
        /// The formatted string is kept apart from its decimal and is not refreshed when DelCost
        /// changes, so a later DelCost assignment leaves FormattedDelCost unchanged until it is
        /// reassigned.
        /// </summary>
        private string formattedDelCost = string.Empty;
        /// <summary>
        /// The total weights are stored values, not sums of the lines' ItemWeight and
        /// VolumetricWeight, so adding or editing a line leaves them unchanged.
        /// </summary>
        private decimal totalweight = 0.0M;
        private decimal totalvolweight = 0.0M;
        private bool isHistoryTrans = false;
        private string notes = string.Empty;
        private bool isPrinted = false;
        private bool isEmailed = false;
        private bool isCleared = false;
        private string accountNumber = null;
        private string buyerName = null;
        private string additionalInfo = string.Empty;
        private bool isReserved = false;
        private string currencyCode = string.Empty;
        private bool isForeign = false;
        private decimal subTotalF = 0.0M;
        private decimal vatF = 0.0M;
        private decimal totalF = 0.0M;
        /// <summary>
        /// exchangeRate starts at 1.0 rather than 0, so multiplying or dividing an amount by an
        /// unset rate leaves it unchanged instead of zeroing it or dividing by zero.
        /// </summary>
        private decimal exchangeRate = 1.0M;
        private string term = null;
        /// <summary>
        /// department is nullable yet starts at 0, so a fresh object reports 0; it reads null only
        /// after a caller assigns null.
        /// </summary>
        private int? department = 0;
        private string field01 = string.Empty;
        private string field02 = string.Empty;
        private string field03 = string.Empty;
        private string field04 = string.Empty;
        private string field05 = string.Empty;
        private string field06 = string.Empty;
        private string field07 = string.Empty;
        private string field08 = string.Empty;
        private string field09 = string.Empty;
        private string field10 = string.Empty;
        private string field11 = string.Empty;
        private string field12 = string.Empty;
        /// <summary>
        /// The formatted subtotal, VAT and total strings start empty and are never derived from the
        /// decimal totals here.
        /// </summary>
        private string formattedSubTotal = string.Empty;
        private string formattedVAT = string.Empty;
        private string formattedTotal = string.Empty;
        /// <summary>
        /// discountPerc and DiscountAmt are independent: DiscountPerc 10 on a SubTotal of 200
        /// leaves DiscountAmt at 0 until a caller assigns 20.
        /// </summary>
        private decimal discountPerc = 0.0M;
        private string formattedDiscountAmt = string.Empty;
        private string status = string.Empty;
        private bool isBookmark = false;
        private bool isRepair = false;
        private int sentDoc = 0;
        private decimal totalCost = 0.0M;
        private decimal totalMarkup = 0.0M;
        private bool isDeclined = false;
        private bool isApproved = false;
        private string approvedBy = string.Empty;
        /// <summary>
        /// approvedDate is set to the construction time even while isApproved is false, so a date
        /// value alone does not show that approval happened.
        /// </summary>
        private DateTime approvedDate = DateTime.Now;
        /// <summary>
        /// lines starts as an empty list so Lines and LineCount work on a new object without a null
        /// check.
        /// </summary>
        private List<DocumentLineEnquiry> lines = new List<DocumentLineEnquiry>();

        public string DocumentNumber
        {
            get { return documentNumber; }
            set { documentNumber = value; }
        }

        public DateTime SystemDate
        {
            get { return systemDate; }
            set { systemDate = value; }
        }

        public DateTime DocumentDate
        {
            get { return documentDate; }
            set { documentDate = value; }
        }

        public DateTime RequiredDate
        {
            get { return requiredDate; }
            set { requiredDate = value; }
        }

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public string VendorNumber
        {
            get { return vendorNumber; }
            set { vendorNumber = value; }
        }

        public string VendorName
        {
            get { return vendorName; }
            set { vendorName = value; }
        }

        public string ShipTo
        {
            get { return shipTo; }
            set { shipTo = value; }
        }

        public string Reference
        {
            get { return reference; }
            set { reference = value; }
        }

        public decimal SubTotal
        {
            get { return subTotal; }
            set { subTotal = value; }
        }

        public decimal VAT
        {
            get { return vat; }
            set { vat = value; }
        }

        public decimal Total
        {
            get { return total; }
            set { total = value; }
        }
        /// <summary>
        /// IsFromOrder, DiscountAmtF and DiscountAmt are auto-properties holding the type's default
        /// of false or 0 until set.
        /// </summary>
        public bool IsFromOrder { get; set; }

        public decimal DelCost
        {
            get { return delCost; }
            set { delCost = value; }
        }

        public decimal DelCostF
        {
            get { return delCostF; }
            set { delCostF = value; }
        }

        public string FormattedDelCost
        {
            get { return formattedDelCost; }
            set { formattedDelCost = value; }
        }

        public decimal TotalWeight
        {
            get { return totalweight; }
            set { totalweight = value; }
        }

        public decimal TotalVolWeight
        {
            get { return totalvolweight; }
            set { totalvolweight = value; }
        }

        public bool IsHistoryTrans
        {
            get { return isHistoryTrans; }
            set { isHistoryTrans = value; }
        }

        public string Notes
        {
            get { return notes; }
            set { notes = value; }
        }

        public bool IsPrinted
        {
            get { return isPrinted; }
            set { isPrinted = value; }
        }

        public bool IsEmailed
        {
            get { return isEmailed; }
            set { isEmailed = value; }
        }

        public bool IsCleared
        {
            get { return isCleared; }
            set { isCleared = value; }
        }

        public string AccountNumber
        {
            get { return accountNumber; }
            set { accountNumber = value; }
        }

        public string BuyerName
        {
            get { return buyerName; }
            set { buyerName = value; }
        }

        public string AdditionalInfo
        {
            get { return additionalInfo; }
            set { additionalInfo = value; }
        }

        public bool IsReserved
        {
            get { return isReserved; }
            set { isReserved = value; }
        }

        public string CurrencyCode
        {
            get { return currencyCode; }
            set { currencyCode = value; }
        }

        public bool IsForeign
        {
            get { return isForeign; }
            set { isForeign = value; }
        }

        public decimal SubTotalF
        {
            get { return subTotalF; }
            set { subTotalF = value; }
        }

        public decimal DiscountAmtF { get; set; }

        public decimal VATF
        {
            get { return vatF; }
            set { vatF = value; }
        }

        public decimal TotalF
        {
            get { return totalF; }
            set { totalF = value; }
        }

        public decimal ExchangeRate
        {
            get { return exchangeRate; }
            set { exchangeRate = value; }
        }

        public string Term
        {
            get { return term; }
            set { term = value; }
        }

        public int? Department
        {
            get { return department; }
            set { department = value; }
        }

        public string Field01
        {
            get { return field01; }
            set { field01 = value; }
        }

        public string Field02
        {
            get { return field02; }
            set { field02 = value; }
        }

        public string Field03
        {
            get { return field03; }
            set { field03 = value; }
        }

        public string Field04
        {
            get { return field04; }
            set { field04 = value; }
        }

        public string Field05
        {
            get { return field05; }
            set { field05 = value; }
        }

        public string Field06
        {
            get { return field06; }
            set { field06 = value; }
        }

        public string Field07
        {
            get { return field07; }
            set { field07 = value; }
        }

        public string Field08
        {
            get { return field08; }
            set { field08 = value; }
        }

        public string Field09
        {
            get { return field09; }
            set { field09 = value; }
        }

        public string Field10
        {
            get { return field10; }
            set { field10 = value; }
        }

        public string Field11
        {
            get { return field11; }
            set { field11 = value; }
        }

        public string Field12
        {
            get { return field12; }
            set { field12 = value; }
        }

        public string FormattedSubtotal
        {
            get { return formattedSubTotal; }
            set { formattedSubTotal = value; }
        }

        public string FormattedVAT
        {
            get { return formattedVAT; }
            set { formattedVAT = value; }
        }

        public string FormattedTotal
        {
            get { return formattedTotal; }
            set { formattedTotal = value; }
        }

        public decimal DiscountPerc
        {
            get { return discountPerc; }
            set { discountPerc = value; }
        }

        /// <summary>
        /// DiscountAmt stores exactly what is assigned, unlike the line-level LineDiscountAmt whose
        /// setter negates its input.
        /// </summary>
        public decimal DiscountAmt { get; set; }

        public string FormattedDiscountAmt
        {
            get { return formattedDiscountAmt; }
            set { formattedDiscountAmt = value; }
        }

        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        public bool IsBookmark
        {
            get { return isBookmark; }
            set { isBookmark = value; }
        }

        public bool IsRepair
        {
            get { return isRepair; }
            set { isRepair = value; }
        }

        public int SentDoc
        {
            get { return sentDoc; }
            set { sentDoc = value; }
        }

        public decimal TotalCost
        {
            get { return totalCost; }
            set { totalCost = value; }
        }

        public decimal TotalMarkup
        {
            get { return totalMarkup; }
            set { totalMarkup = value; }
        }

        public bool IsDeclined
        {
            get { return isDeclined; }
            set { isDeclined = value; }
        }

        public bool IsApproved
        {
            get { return isApproved; }
            set { isApproved = value; }
        }

        public string ApprovedBy
        {
            get { return approvedBy; }
            set { approvedBy = value; }
        }

        public DateTime ApprovedDate
        {
            get { return approvedDate; }
            set { approvedDate = value; }
        }

        /// <summary>
        /// LineCount is read fresh from the current list on each call, so it follows additions,
        /// removals and a replaced list; Lines must stay non-null, since a null list makes
        /// lines.Count throw NullReferenceException.
        /// </summary>
        public int LineCount
        {
            get { return lines.Count; }
        }

        /// <summary>
        /// The getter hands out the live list rather than a copy, so adding to Lines changes this
        /// document and its LineCount; the setter replaces the reference outright.
        /// </summary>
        public List<DocumentLineEnquiry> Lines
        {
            get { return lines; }
            set { lines = value; }
        }
    }

    /// <summary>
    /// One document line: quantities, prices with and without tax, F-suffixed mirrors of those
    /// prices, custom fields, costs, weights and the bin allocations for the line.
    /// </summary>
    public class DocumentLineEnquiry
    {
        private int lineNumber = 0;
        private string location = string.Empty;
        /// <summary>
        /// The four quantity fields start at 1, not 0, so an untouched line counts as one unit;
        /// prices still start at 0, so such a line shows Quantity 1 with UnitPriceExcl and
        /// LineTotalExcl both 0.
        /// </summary>
        private decimal quantity = 1.0M;
        private string unitOfMeasure = string.Empty;
        private decimal quantityRemain = 1.0M;
        /// <summary>
        /// type is a plain int starting at 0; nothing here limits which values it may take.
        /// </summary>
        private int type = 0;
        private decimal unitPriceExcl = 0.0M;
        /// <summary>
        /// Line totals are not computed from quantity and unit price: Quantity 3 with UnitPriceExcl
        /// 10 leaves LineTotalExcl at 0 until a caller assigns 30. The same holds for LineTaxAmt
        /// and the tax-inclusive fields.
        /// </summary>
        private decimal lineTotalExcl = 0.0M;
        private decimal lineTaxAmt = 0.0M;
        private decimal unitPriceIncl = 0.0M;
        private decimal lineTotalIncl = 0.0M;
        private string taxCode = string.Empty;
        private string currencyCode = string.Empty;
        private decimal unitPriceExclF = 0.0M;
        private decimal lineTotalExclF = 0.0M;
        private decimal lineTaxAmtF = 0.0M;
        private decimal unitPriceInclF = 0.0M;
        private decimal lineTotalInclF = 0.0M;
        /// <summary>
        /// Six InvField and twelve LineField strings start as string.Empty rather than null.
        /// </summary>
        private string invField01 = string.Empty;
        private string invField02 = string.Empty;
        private string invField03 = string.Empty;
        private string invField04 = string.Empty;
        private string invField05 = string.Empty;
        private string invField06 = string.Empty;
        private string lineField01 = string.Empty;
        private string lineField02 = string.Empty;
        private string lineField03 = string.Empty;
        private string lineField04 = string.Empty;
        private string lineField05 = string.Empty;
        private string lineField06 = string.Empty;
        private string lineField07 = string.Empty;
        private string lineField08 = string.Empty;
        private string lineField09 = string.Empty;
        private string lineField10 = string.Empty;
        private string lineField11 = string.Empty;
        private string lineField12 = string.Empty;
        /// <summary>
        /// lineDiscountAmt holds the negated value of whatever was last assigned through
        /// LineDiscountAmt, so a positive input is stored as a negative amount.
        /// </summary>
        private decimal lineDiscountPerc = 0.0M;
        private decimal lineDiscountAmt = 0.0M;
        private bool isVATDiscount = false;
        private bool isDelCost = false;
        /// <summary>
        /// The stock quantities and unit are separate from Quantity and UnitOfMeasure; nothing here
        /// converts between the two units, so both sets must be assigned.
        /// </summary>
        private decimal stockQuantity = 1.0M;
        private string stockUnitOfMeasure = string.Empty;
        private decimal stockQuantityRemaining = 1.0M;
        /// <summary>
        /// Cost fields start at zero and are stored as assigned, with no link to the price fields.
        /// </summary>
        private decimal standardCost = 0.0M;
        private decimal lastPPUnit = 0.0M;
        private decimal costOfGoodsSold = 0.0M;
        private string partExtendedDesc = string.Empty;
        private decimal buyoutCost = 0.0M;
        private decimal itemweight = 0.0M;
        private decimal volumetricweight = 0.0M;
        /// <summary>
        /// binIds starts as an empty list, so a new line has no bin allocations but BinIds is not
        /// null.
        /// </summary>
        private List<DocumentLineBinExtEnquiry> binIds = new List<DocumentLineBinExtEnquiry>();

        public int LineNumber
        {
            get { return lineNumber; }
            set { lineNumber = value; }
        }

        /// <summary>
        /// PartNumber and PartDesc are auto-properties that start null, unlike location and the
        /// other backing strings, which start empty.
        /// </summary>
        public string PartNumber { get; set; }

        public string PartDesc { get; set; }

        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        public string UnitOfMeasure
        {
            get { return unitOfMeasure; }
            set { unitOfMeasure = value; }
        }

        public decimal QuantityRemain
        {
            get { return quantityRemain; }
            set { quantityRemain = value; }
        }

        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        public decimal UnitPriceExcl
        {
            get { return unitPriceExcl; }
            set { unitPriceExcl = value; }
        }

        public decimal LineTotalExcl
        {
            get { return lineTotalExcl; }
            set { lineTotalExcl = value; }
        }

        public decimal LineTaxAmt
        {
            get { return lineTaxAmt; }
            set { lineTaxAmt = value; }
        }

        public decimal UnitPriceIncl
        {
            get { return unitPriceIncl; }
            set { unitPriceIncl = value; }
        }

        public decimal LineTotalIncl
        {
            get { return lineTotalIncl; }
            set { lineTotalIncl = value; }
        }

        public string TaxCode
        {
            get { return taxCode; }
            set { taxCode = value; }
        }

        public string CurrencyCode
        {
            get { return currencyCode; }
            set { currencyCode = value; }
        }

        public decimal UnitPriceExclF
        {
            get { return unitPriceExclF; }
            set { unitPriceExclF = value; }
        }

        public decimal LineTotalExclF
        {
            get { return lineTotalExclF; }
            set { lineTotalExclF = value; }
        }

        public decimal LineTaxAmtF
        {
            get { return lineTaxAmtF; }
            set { lineTaxAmtF = value; }
        }

        public decimal UnitPriceInclF
        {
            get { return unitPriceInclF; }
            set { unitPriceInclF = value; }
        }

        public decimal LineTotalInclF
        {
            get { return lineTotalInclF; }
            set { lineTotalInclF = value; }
        }

        public string InvField01
        {
            get { return invField01; }
            set { invField01 = value; }
        }

        public string InvField02
        {
            get { return invField02; }
            set { invField02 = value; }
        }

        public string InvField03
        {
            get { return invField03; }
            set { invField03 = value; }
        }

        public string InvField04
        {
            get { return invField04; }
            set { invField04 = value; }
        }

        public string InvField05
        {
            get { return invField05; }
            set { invField05 = value; }
        }

        public string InvField06
        {
            get { return invField06; }
            set { invField06 = value; }
        }

        public string LineField01
        {
            get { return lineField01; }
            set { lineField01 = value; }
        }

        public string LineField02
        {
            get { return lineField02; }
            set { lineField02 = value; }
        }

        public string LineField03
        {
            get { return lineField03; }
            set { lineField03 = value; }
        }

        public string LineField04
        {
            get { return lineField04; }
            set { lineField04 = value; }
        }

        public string LineField05
        {
            get { return lineField05; }
            set { lineField05 = value; }
        }

        public string LineField06
        {
            get { return lineField06; }
            set { lineField06 = value; }
        }

        public string LineField07
        {
            get { return lineField07; }
            set { lineField07 = value; }
        }

        public string LineField08
        {
            get { return lineField08; }
            set { lineField08 = value; }
        }

        public string LineField09
        {
            get { return lineField09; }
            set { lineField09 = value; }
        }

        public string LineField10
        {
            get { return lineField10; }
            set { lineField10 = value; }
        }

        public string LineField11
        {
            get { return lineField11; }
            set { lineField11 = value; }
        }

        public string LineField12
        {
            get { return lineField12; }
            set { lineField12 = value; }
        }

        public decimal LineDiscountPerc
        {
            get { return lineDiscountPerc; }
            set { lineDiscountPerc = value; }
        }

        /// <summary>
        /// The setter negates its input: assigning 5 stores -5 and the getter then returns -5.
        /// Copying one line's value to another through this setter stores +5, so the sign flips
        /// each time a value passes through it; pass the negation when the stored sign must be
        /// kept.
        /// </summary>
        public decimal LineDiscountAmt
        {
            get { return lineDiscountAmt; }
            set { lineDiscountAmt = value * -1; }
        }

        /// <summary>
        /// LineDiscountAmtF stores its input unchanged, so assigning 5 reads back 5 here while the
        /// same value in LineDiscountAmt reads back -5.
        /// </summary>
        public decimal LineDiscountAmtF { get; set; }

        public decimal StockQuantity
        {
            get { return stockQuantity; }
            set { stockQuantity = value; }
        }

        public string StockUnitOfMeasure
        {
            get { return stockUnitOfMeasure; }
            set { stockUnitOfMeasure = value; }
        }

        public decimal StockQuantityRemaining
        {
            get { return stockQuantityRemaining; }
            set { stockQuantityRemaining = value; }
        }

        public decimal StandardCost
        {
            get { return standardCost; }
            set { standardCost = value; }
        }

        public decimal LastPPUnit
        {
            get { return lastPPUnit; }
            set { lastPPUnit = value; }
        }

        public decimal CostOfGoodsSold
        {
            get { return costOfGoodsSold; }
            set { costOfGoodsSold = value; }
        }

        public string PartExtendedDesc
        {
            get { return partExtendedDesc; }
            set { partExtendedDesc = value; }
        }

        public decimal BuyoutCost
        {
            get { return buyoutCost; }
            set { buyoutCost = value; }
        }
        public decimal ItemWeight
        {
            get { return itemweight; }
            set { itemweight = value; }
        }
        public decimal VolumetricWeight
        {
            get { return volumetricweight; }
            set { volumetricweight = value; }
        }
        /// <summary>
        /// BinIds returns the live list, so allocations added through it belong to this line; the
        /// setter swaps the reference.
        /// </summary>
        public List<DocumentLineBinExtEnquiry> BinIds
        {
            get { return binIds; }
            set { binIds = value; }
        }
    }

    /// <summary>
    /// One bin allocation on a line. BinID is a string here, and SerialNumbers has no initializer,
    /// so it stays null until assigned, unlike Lines and BinIds; nothing checks that bin quantities
    /// add up to the line's Quantity.
    /// </summary>
    public class DocumentLineBinExtEnquiry
    {
        public string BinID { get; set; }
        public string BinCode { get; set; }
        public decimal Quantity { get; set; }

        public List<DocumentLineSerialNumberEnquiry> SerialNumbers { get; set; }
    }
    /// <summary>
    /// One serial or lot entry under a bin allocation. ExpiryDate is a non-nullable DateTime, so
    /// when unassigned it holds DateTime.MinValue; ExpiryDateExists is a separate flag that nothing
    /// here ties to it.
    /// </summary>
    public class DocumentLineSerialNumberEnquiry
    {
        public string SerialNumber { get; set; }
        public decimal Quantity { get; set; }
        public string Unit { get; set; }
        public long ID { get; set; }
        public bool ExpiryDateExists { get; set; }
        public DateTime ExpiryDate { get; set; }
        public int SerialLotType { get; set; }
    }
}
