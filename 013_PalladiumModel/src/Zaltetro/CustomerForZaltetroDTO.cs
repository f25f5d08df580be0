/*
 * Holds a flat copy of one customer record and builds it from a tblCustomer entity. FromEntity
 * reads each entity column into a property with a readable name. The copy covers contact and
 * address details, account and credit settings, workflow flags and running balances in plain and
 * Foreign form. All properties have public setters and no validation, so the object keeps no
 * invariants of its own. FirstNonEmpty is a private helper that picks the first string with
 * visible content from its arguments.
 */
using System;

namespace Palladium.Model.Zaltetro
{
    /// <summary>
    /// Carries data only: nothing here changes a value after FromEntity has copied it, and nothing
    /// checks one property against another.
    /// </summary>
    public class CustomerForZaltetroDTO
    {
        /// <summary>
        /// Copied straight from the entity's uID, with no new Guid generated, so the DTO keeps the
        /// source row's identity.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// Name and Description are both filled from strCustDesc, so they hold the same text after
        /// FromEntity; the separate CustName property comes from strCustName instead.
        /// </summary>
        public string Name { get; set; }
        public string Description { get; set; }
        public string VATRegistration { get; set; }
        public string CK { get; set; }
        public string Email { get; set; }
        public string InvoiceEmail { get; set; }
        public string StatementEmail { get; set; }
        public string OsoEmail { get; set; }
        public string WebstoreEmail { get; set; }
        public string Contact { get; set; }
        public string Contact2 { get; set; }
        public string City { get; set; }
        public string Suburb { get; set; }
        public string Province { get; set; }
        /// <summary>
        /// The two address lines come from the entity's strStreet1 and strStreet2 columns, not from
        /// columns named after addresses.
        /// </summary>
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string CountryCode { get; set; }
        public string Telephone { get; set; }
        public string MobileNumber { get; set; }
        public string Fax { get; set; }
        public string Website { get; set; }
        public string Linkedin { get; set; }
        public string Facebook { get; set; }

        // Financial & classification
        public string CustName { get; set; }
        public string TaxCode { get; set; }
        /// <summary>
        /// Since, Updated and CreditLimitExpiryDate are non-nullable DateTime, so they always hold
        /// some value, and FromEntity copies whatever the entity gives.
        /// </summary>
        public DateTime Since { get; set; }
        public string Notes { get; set; }
        public string Pricelist { get; set; }
        public decimal InterestRate { get; set; }
        public string Term { get; set; }
        /// <summary>
        /// Department and IsExcludeCommission are the only nullable value-type properties, so null
        /// can be stored here and FromEntity copies the entity value as is.
        /// </summary>
        public int? Department { get; set; }
        public string Currency { get; set; }
        public bool IsInactive { get; set; }
        public bool IsCreditControl { get; set; }
        /// <summary>
        /// CreditLimit, IsCreditHold, CreditLimitOverride and CreditLimitExpiryDate are copied as
        /// separate values; nothing here picks between the limit and its override or compares the
        /// expiry date with the current date.
        /// </summary>
        public decimal CreditLimit { get; set; }
        public bool IsCreditHold { get; set; }
        public bool? IsExcludeCommission { get; set; }
        public DateTime Updated { get; set; }
        public string Category { get; set; }
        public string TenderType { get; set; }
        public decimal TradeDiscountPercent { get; set; }
        public decimal CreditLimitOverride { get; set; }
        public DateTime CreditLimitExpiryDate { get; set; }
        public int PartialBackorders { get; set; }
        public bool IsWithholdTax { get; set; }
        public string WithholdTaxCode { get; set; }
        public string InvoiceFormDocName { get; set; }
        public string OrderFormDocName { get; set; }
        public bool IsMatrixType { get; set; }
        public string MatrixType { get; set; }
        public string ParentCustomer { get; set; }
        public string ValueBased { get; set; }
        public bool InvoiceWorkflowNew { get; set; }
        public bool InvoiceWorkflowDeliveryAdvice { get; set; }
        public bool InvoiceWorkflowSalesOrder { get; set; }
        public string RstTerminalSync { get; set; }
        public int NaPrintMethod { get; set; }
        public string DeliveryMethodCode { get; set; }
        public int DeliveryMethod { get; set; }
        public string CustomerType { get; set; }
        public string GlNumberAr { get; set; }
        public string GlNumberDeposit { get; set; }
        public string Tpin { get; set; }
        public string KenyaCustomerPin { get; set; }
        public bool IsSyncToWebstore { get; set; }
        public string DocPassword { get; set; }

        /// <summary>
        /// Each running total has a Foreign twin filled from the entity column of the same name
        /// ending in F; FromEntity copies both sets and does no currency conversion.
        /// </summary>
        public decimal BalanceDue { get; set; }
        public decimal YearToDatePurchases { get; set; }
        public decimal OpenOrders { get; set; }
        public decimal BalanceDueForeign { get; set; }
        public decimal YearToDatePurchasesForeign { get; set; }
        public decimal OpenOrdersForeign { get; set; }

        /// <summary>
        /// Scans the arguments left to right and returns the first that is not null, empty or only
        /// whitespace, unchanged and untrimmed; for example (null, "  ", "A", "B") gives "A". When
        /// nothing qualifies the result is null, never an empty string.
        /// </summary>
        private static string FirstNonEmpty(params string[] values)
        {
            // Guards the params array itself, which is null when a caller passes a bare null
            // literal instead of a list of strings.
            if (values == null)
            {
                return null;
            }

            foreach (var value in values)
            {
                // Checking whitespace as well as null means a value such as "   " is skipped, not
                // returned.
                if (!String.IsNullOrWhiteSpace(value))
                {
                    return value;
                }
            }

            return null;
        }

        /// <summary>
        /// Maps one tblCustomer row to a new DTO by direct property copy, with no trimming,
        /// defaulting or validation. A null entity gives null instead of throwing, so callers must
        /// check the result before using it.
        /// </summary>
        public static CustomerForZaltetroDTO FromEntity(tblCustomer c)
        {
            if (c == null)
            {
                return null;
            }

            // The object initializer has no cross-field dependencies, so the order of these
            // assignments does not matter.
            return new CustomerForZaltetroDTO
            {
                Id = c.uID,
                Name = c.strCustDesc,
                Description = c.strCustDesc,
                VATRegistration = c.strVAT,
                CK = c.strCK,
                Email = c.strEmail,
                InvoiceEmail = c.strEmailInv,
                StatementEmail = c.strEmailStat,
                OsoEmail = c.strEmailOso,
                WebstoreEmail = c.strWebstoreEmail,
                Contact = c.strContact,
                Contact2 = c.strContact2,
                City = c.strCity,
                Suburb = c.strSuburb,
                Province = c.strProvince,
                PostalCode = c.strPostal,
                Country = c.strCountry,
                CountryCode = c.strCountryCode,
                Telephone = c.strPhone,
                MobileNumber = c.strCellPhone,
                Fax = c.strFax,
                Website = c.strWebsite,
                Linkedin = c.strLinkedIn,
                Facebook = c.strFaceBook,
                
                AddressLine1 = c.strStreet1,
                AddressLine2 = c.strStreet2,

                CustName = c.strCustName,
                TaxCode = c.strTaxCode,
                Since = c.dteSince,
                Notes = c.strNotes,
                Pricelist = c.strPricelist,
                InterestRate = c.decIntRate,
                Term = c.strTerm,
                Department = c.intDept,
                Currency = c.strCurrency,
                IsInactive = c.bitInactive,
                IsCreditControl = c.bitCreditCtrl,
                CreditLimit = c.decCreditLimit,
                IsCreditHold = c.bitCreditHold,
                IsExcludeCommission = c.bitExclCommission,
                Updated = c.dteUpdated,
                Category = c.strCustCategory,
                TenderType = c.strTenderType,
                TradeDiscountPercent = c.decTradeDiscPerc,
                CreditLimitOverride = c.decCreditLimitOverride,
                CreditLimitExpiryDate = c.dteCreditLimitExpiryDate,
                PartialBackorders = c.intPartialBackorders,
                IsWithholdTax = c.bitWithholdTax,
                WithholdTaxCode = c.strWithholdTaxCode,
                InvoiceFormDocName = c.strINVFormDocName,
                OrderFormDocName = c.strORDFormDocName,
                IsMatrixType = c.bitMatrixType,
                MatrixType = c.strMatrixType,
                ParentCustomer = c.strParentCust,
                ValueBased = c.strValueBased,
                InvoiceWorkflowNew = c.bitInvWorkflowNew,
                InvoiceWorkflowDeliveryAdvice = c.bitInvWorkflowDA,
                InvoiceWorkflowSalesOrder = c.bitInvWorkflowSO,
                RstTerminalSync = c.strRSTTerminalSync,
                NaPrintMethod = c.intNAPrintMethod,
                DeliveryMethodCode = c.strDelMethodCode,
                DeliveryMethod = c.intDelMethod,
                CustomerType = c.strCustomerType,
                GlNumberAr = c.intGLNumberAR,
                GlNumberDeposit = c.intGLNumberDeposit,
                Tpin = c.strCustTPIN,
                KenyaCustomerPin = c.strKenyaCustPin,
                IsSyncToWebstore = c.blnIsSynctwebstore,
                DocPassword = c.strDocPassword,
                
                BalanceDue = c.decBalDue,
                YearToDatePurchases = c.decYTDPurch,
                OpenOrders = c.decOpenOrders,
                BalanceDueForeign = c.decBalDueF,
                YearToDatePurchasesForeign = c.decYTDPurchF,
                OpenOrdersForeign = c.decOpenOrdersF
            };
        }
    }
}
