/*
 * Groups the data shapes for a Mauritius fiscal invoice exchange as nested types. There is a
 * helper that holds a sales document with typed totals, customer data and lines, and a main
 * invoice shape with seller, buyer and item list that keeps most amounts as strings. There are
 * login header and payload shapes, a registration result, and an invoice response with per-invoice
 * results. A receipt-status record and a stored settings record complete the set, and the settings
 * record nests its own transmission request, response and tax-code-mapping shapes. Nothing in this
 * file builds, sends, encrypts or validates any of them; the outer class has no members besides
 * these types.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class MauritiusCountryTransactionHelperEntity : BaseEntity
    {

        /// <summary>
        /// Carries one sales document with decimal amounts and a DateTime, unlike
        /// MauritiusCountryTransactionMainEntity, whose amounts and issue time are strings; it can
        /// also hold a reference to such a main entity.
        /// </summary>
        public class MauritiusTransactionHelperEntity : BaseEntity
        {
            public string CustomerDescription { get; set; } = "";
            /// <summary>
            /// The constructor creates Lines empty but leaves itemList below null, so code that
            /// reads itemList must check for null or assign it first.
            /// </summary>
            public List<ItemList> Lines { get; set; }

            public List<ItemList> itemList { get; set; }

            public Seller seller { get; set; }

            public MauritiusCountryTransactionMainEntity mauritiusCountryTransactionMainEntity { get; set; }
            public Buyer buyer { get; set; }
            public bool IsInvoice { get; set; }
            public string ReturnsInvoiceNo { get; set; }
            public bool IsPOS { get; set; }
            /// <summary>
            /// Total, SubTotal, TaxAmount, DiscountAmount and DiscountPer are independent stored
            /// values; nothing here computes one from another.
            /// </summary>
            public decimal Total { get; set; }
            public DateTime DocDate { get; set; }
            public decimal DiscountAmount { get; set; }
            public decimal DiscountPer { get; set; }
            /// <summary>
            /// These strings start empty rather than null, so they can be concatenated or measured
            /// without a null check. CurrencyCode and ReturnsInvoiceNo have no initializer and
            /// start null.
            /// </summary>
            public string CustomerType { get; set; } = "";
            public string CurrencyCode { get; set; }
            public string CustomerName { get; set; } = "";
            public decimal TaxAmount { get; set; }

            public decimal SubTotal { get; set; }
            public string DocNumber { get; set; } = "";
            public string Headquarters { get; set; } = "";
            public string Address { get; set; } = "";

            public string PostalCode { get; set; } = "";
            public string RIN { get; set; } = "";

            public string ExemptionNo { get; set; } = "";

            public string OriginalDocNumber { get; set; } = "";

            public MauritiusTransactionHelperEntity()
            {
                Lines = new List<ItemList>();
            }

        }
        /// <summary>
        /// Buyer and Seller share name, tan, brn and businessAddr. Buyer adds buyerType and nic,
        /// and Seller adds tradeName, businessPhoneNo and ebsCounterNo. Both are reused by the
        /// helper and the main entity.
        /// </summary>
        public class Buyer
        {
            public string name { get; set; }
            public string tan { get; set; }
            public string brn { get; set; }
            public string businessAddr { get; set; }

            public string buyerType { get; set; }

            public string nic { get; set; }
        }

        /// <summary>
        /// The quantity and every amount are strings, so their formatting (separator, number of
        /// places) is fixed by whoever fills them; only IsInclusive and IsCostDel are typed as
        /// bool.
        /// </summary>
        public class ItemList
        {
            public string itemNo { get; set; }
            public string taxCode { get; set; }
            public string nature { get; set; }

            public string productCodeMra { get; set; }
            public string productCodeOwn { get; set; }
            public string itemDesc { get; set; }
            public string quantity { get; set; }
            public string unitPrice { get; set; }

            public string discount { get; set; }
            public string discountedValue { get; set; }
            public string amtWoVatCur { get; set; }
            public string amtWoVatMur { get; set; }
            public string vatAmt { get; set; }
            public string totalPrice { get; set; }
            public bool IsInclusive { get; set; }
            public bool IsCostDel { get; set; }
        }

        /// <summary>
        /// Keeps the exact lowercase spelling of its property names, so renaming one changes the
        /// name that any property-name-based serializer writes or expects. Unlike the helper's
        /// itemList, its itemList is created empty here.
        /// </summary>
        public class MauritiusCountryTransactionMainEntity
        {
            public MauritiusCountryTransactionMainEntity()
            {
                itemList = new List<ItemList>();
            }

            public string invoiceCounter { get; set; }

            public string transactionType { get; set; }
            public string personType { get; set; }
            public string invoiceTypeDesc { get; set; }
            public string currency { get; set; }

            public string invoiceIdentifier { get; set; }

            public string invoiceRefIdentifier { get; set; }


            /// <summary>
            /// Kept as a string. MRAReceiptStatusEntity.PreviousNoteHash has the same name, but no
            /// code here links the two.
            /// </summary>
            public string previousNoteHash { get; set; }

            public string reasonStated { get; set; }

            public string totalVatAmount { get; set; }
            public string totalAmtWoVatCur { get; set; }
            public string totalAmtWoVatMur { get; set; }
            public string invoiceTotal { get; set; }
            public string discountTotalAmount { get; set; }
            public string totalAmtPaid { get; set; }

            public string dateTimeInvoiceIssued { get; set; }

            public Seller seller { get; set; }
            public Buyer buyer { get; set; }

            public List<ItemList> itemList { get; set; }


            public string salesTransactions { get; set; }
        }

        public class Seller
        {
            public string name { get; set; }
            public string tradeName { get; set; }
            public string tan { get; set; }
            public string brn { get; set; }
            public string businessAddr { get; set; }
            public string businessPhoneNo { get; set; }
            public string ebsCounterNo { get; set; }
        }



        /// <summary>
        /// A registration result in which token, key and expiryDate are all strings, and errors is
        /// a single string rather than a list as in InvoiceResponseEntity.
        /// </summary>
        public class EFDRegisterConfigMauritiusEntity
        {

            public string responseId { get; set; }
            public string requestId { get; set; }
            public string status { get; set; }
            public string token { get; set; }
            public string key { get; set; }
            public string expiryDate { get; set; }
            public string errors { get; set; }


        }

        /// <summary>
        /// Holds the login header fields, kept apart from EFDLoginResuestEntity, which carries its
        /// payload as one string rather than as the typed EFDLoginPayloadResuestEntity.
        /// </summary>
        public class EFDLoginHeaderResuestEntity
        {
            public string Username { get; set; }
            public string eBSMRAId { get; set; }
            public string AreaCode { get; set; }
            public string Token { get; set; }

        }

        public class EFDLoginResuestEntity
        {
            public string requestId { get; set; }
            public string payload { get; set; }


        }

        public class EFDLoginPayloadResuestEntity
        {
            public string username { get; set; }

            public string password { get; set; }
            public string encryptKey { get; set; }

            public string refreshToken { get; set; }

        }

        /// <summary>
        /// The per-invoice result inside InvoiceResponseEntity. Here irn and qrCode are strings,
        /// while the nested FiscalisedInvoice in EFDRegisterConfigSettingMauritiusEntity types them
        /// as object and uses ErrorMessage instead of Error.
        /// </summary>
        public class FiscalisedInvoice
        {
            public string invoiceIdentifier { get; set; }
            public string irn { get; set; }
            public string qrCode { get; set; }
            public string status { get; set; }
            public object warningMessages { get; set; }
            public List<Error> errorMessages { get; set; }
        }

        public class InvoiceResponseEntity
        {
            /// <summary>
            /// Only fiscalisedInvoices is created empty. errorMessages and infoMessages start null,
            /// so an empty list and a missing one are different states.
            /// </summary>
            public InvoiceResponseEntity()
            {
                this.fiscalisedInvoices = new List<FiscalisedInvoice>();
            }
            public string responseId { get; set; }
            public string responseDateTime { get; set; }
            public string requestId { get; set; }
            public string status { get; set; }
            public string environment { get; set; }
            public object infoMessages { get; set; }
            public List<Error> errorMessages { get; set; }
            public List<FiscalisedInvoice> fiscalisedInvoices { get; set; }
        }
        public class Error
        {
            public string code { get; set; }
            public string description { get; set; }
        }

        /// <summary>
        /// Image holds a System.Drawing.Image, which is IDisposable, and this class has no Dispose,
        /// so whoever sets it decides when it is released. DeviceTime and SystemTime are DateTime
        /// values, while ResponseDateTime stays a string.
        /// </summary>
        public class MRAReceiptStatusEntity
        {
            public string InvoiceNum { get; set; }
            public string QRcode { get; set; }
            public System.Drawing.Image Image { get; set; }
            public string SalesNumber { get; set; }
            public DateTime DeviceTime { get; set; }
            public string ResponseDateTime { get; set; }
            public DateTime SystemTime { get; set; }
            public string Request { get; set; }
            public string Response { get; set; }
            public string PreviousNoteHash { get; set; }
            public string IPAddress { get; set; }
            public string ResponseId { get; set; }
            public string RequestId { get; set; }
        }
        /// <summary>
        /// A stored settings row, identified by ID and stamped by RowUpdated. Port and
        /// TokenExpiryDate are strings, so any numeric or date check must parse them first.
        /// IsDRNChecked, IsTRNChecked and IsPRFChecked are independent booleans.
        /// </summary>
        public class EFDRegisterConfigSettingMauritiusEntity
        {
            public int ID { get; set; }
            public string IPAddress { get; set; }
            public string Port { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
            public string EBSMRAID { get; set; }
            public string AreaCode { get; set; }
            public string SellerTAN { get; set; }
            public string SellerBRN { get; set; }
            public string BussinessAddress { get; set; }
            public string Token { get; set; }
            public string ResponseId { get; set; }
            public string TokenExpiryDate { get; set; }
            public string ResponseKey { get; set; }
            public DateTime RowUpdated { get; set; }
            public string Status { get; set; }
            public string MauritiusConnectionURL { get; set; }
            public string Errors { get; set; }
            public string AESRandomEncryptKey { get; set; }
            public bool IsDRNChecked { get; set; }
            public bool IsTRNChecked { get; set; }
            public bool IsPRFChecked { get; set; }

            /// <summary>
            /// The types below are nested inside this settings class, so code outside it must
            /// qualify them, as in
            /// EFDRegisterConfigSettingMauritiusEntity.EFDInvoiceTransmissionRequestEntity.
            /// </summary>
            public class EFDInvoiceTransmissionRequestEntity
            {
                public string requestId { get; set; }
                public string requestDateTime { get; set; }
                public string signedHash { get; set; }
                public string encryptedInvoice { get; set; }
            }

            public class ErrorMessage
            {
                public string code { get; set; }
                public string description { get; set; }
            }

            public class FiscalisedInvoice
            {
                public string invoiceIdentifier { get; set; }
                public object irn { get; set; }
                public object qrCode { get; set; }
                public string status { get; set; }
                public object warningMessages { get; set; }
                public List<ErrorMessage> errorMessages { get; set; }
            }

            /// <summary>
            /// Inside this class the name FiscalisedInvoice resolves to the nested type above, not
            /// the outer one, so fiscalisedInvoices holds object-typed irn and qrCode.
            /// errorMessages is a bare object rather than a list.
            /// </summary>
            public class EFDInvoiceTransmissionResponseEntity
            {
                public string responseId { get; set; }
                public string responseDateTime { get; set; }
                public string requestId { get; set; }
                public string status { get; set; }
                public string environment { get; set; }
                public object infoMessages { get; set; }
                public object errorMessages { get; set; }
                public List<FiscalisedInvoice> fiscalisedInvoices { get; set; }
            }

            /// <summary>
            /// Pairs a MauritiusTaxCode with a MappedTaxCode under a MappingID; nothing here
            /// prevents two rows from mapping the same code.
            /// </summary>
            public class ESDTaxCodeMappingEntity
            {
                public int MappingID { get; set; }
                public string MauritiusTaxCode { get; set; }
                public string MappedTaxCode { get; set; }
            }
        }

    }


}
