/*
 * Defines a helper record for EFRIS holding the seller's tax number, names, address and contacts,
 * branch, device number, interface code and row allowance, plus lowercase shapes for tax detail,
 * summary and seller detail blocks. These classes carry no renaming attributes, so any name-based
 * JSON mapping uses the names as spelled. Every amount in taxDetails and summary is a string.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class UgandaEFRISTransactionHelperEntity
    {
        public long id { get; set; }
        public string ipAddress { get; set; }
        public string selectedInvoiceKind { get; set; }
        public int invoiceKind { get; set; }
        public string tin { get; set; }
        public string legalName { get; set; }
        public string businessName { get; set; }
        public string address { get; set; }
        public string mobilePhone { get; set; }
        public string linePhone { get; set; }
        public string emailAddress { get; set; }
        public string placeOfBusiness { get; set; }
        public string branchId { get; set; }
        public string deviceNo { get; set; }
        /// <summary>
        /// Starts as "T109" on each new instance, so it has a value even when none is supplied.
        /// </summary>
        public string interfaceCode { get; set; } = "T109";
        /// <summary>
        /// Starts at 15 unless assigned.
        /// </summary>
        public long invoiceRowAllowed { get; set; } = 15;
        /// <summary>
        /// Not nullable, so an unset row reads DateTime.MinValue.
        /// </summary>
        public DateTime RowUpdated { get; set; }
    }

    public class taxDetails
    {
        public string taxCategoryCode { get; set; }
        public string taxCategory { get; set; }
        public string netAmount { get; set; }
        public string taxRate { get; set; }
        public string taxAmount { get; set; }
        public string grossAmount { get; set; }
        public string exciseUnit { get; set; }
        public string exciseCurrency { get; set; }
        public string taxRateName { get; set; }
    }

    /// <summary>
    /// Totals and itemCount are strings here, beside a mode code, remarks and a QR code string.
    /// </summary>
    public class summary
    {
        public string netAmount { get; set; }
        public string taxAmount { get; set; }
        public string grossAmount { get; set; }
        public string itemCount { get; set; }
        public string modeCode { get; set; }
        public string remarks { get; set; }
        public string qrCode { get; set; }
    }

    /// <summary>
    /// Repeats the tax number, names, address, contacts, place of business and branch of the helper
    /// record, adding ninBrn, referenceNo, dataSource and isCheckReferenceNo, all as strings.
    /// </summary>
    public class sellerDetails
    {
        public string tin { get; set; }
        public string ninBrn { get; set; }
        public string legalName { get; set; }
        public string businessName { get; set; }
        public string address { get; set; }
        public string mobilePhone { get; set; }
        public string linePhone { get; set; }
        public string emailAddress { get; set; }
        public string placeOfBusiness { get; set; }
        public string referenceNo { get; set; }
        public string branchId { get; set; }
        public string dataSource { get; set; }
        public string isCheckReferenceNo { get; set; }
    }
}
