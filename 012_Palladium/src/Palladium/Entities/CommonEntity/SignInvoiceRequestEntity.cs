/*
 * Models a sign-invoice request as one flat object holding POS identity, transaction details,
 * buyer details, original-invoice references, a memo and a list of Items. Newtonsoft.Json is used
 * here only for the two JsonProperty attributes, which give CurrencyType and ConversionRate
 * hyphenated names when serialized; every other property keeps its C# name under default
 * serializer settings. No field is initialized or validated, so reference fields start null and
 * numeric ones start at 0 until the caller sets them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Palladium.Entities.CommonEntity
{
    public class SignInvoiceRequestEntity
    {
        private string _posSerialNumber;

        private string _posVendor;

        private string _posModel;

        private string _posSoftVersion;

        /// <summary>
        /// TransactionType, PaymentMode and SaleType are bare ints with no enum or range check, so
        /// any integer, including the default 0, is passed through.
        /// </summary>
        private int _transactionType;

        /// <summary>
        /// IssueTime is text and the class applies no date format, so the caller's string is stored
        /// and serialized exactly as given.
        /// </summary>
        private string _issueTime;

        private int _paymentMode;

        private int _saleType;

        /// <summary>
        /// Cashier is a plain name string, and nothing links it to a user record here.
        /// </summary>
        private string _cashier;

        private string _currencyType;

        /// <summary>
        /// ConversionRate is decimal and defaults to 0, so a request that never sets it carries a
        /// rate of 0 rather than 1.
        /// </summary>
        private decimal _conversionRate;

        private string _buyerTPIN;

        private string _buyerName;

        private string _buyerTaxAccountName;

        private string _buyerAddress;

        private string _buyerTel;

        /// <summary>
        /// The original invoice code and number are stored as strings, so a number like 00012 keeps
        /// its leading zeros.
        /// </summary>
        private string _originalInvoiceCode;

        private string _originalInvoiceNumber;

        private string _memo;

        private string _localPurchaseOrder;

        private string _eian;

        /// <summary>
        /// Not created anywhere in this class, so Items is null until assigned; calling Items.Add
        /// on a new instance throws NullReferenceException.
        /// </summary>
        private List<Items> _items;

        public string PosSerialNumber
        {
            get
            {
                return _posSerialNumber;
            }
            set
            {
                _posSerialNumber = value;
            }
        }

        public string PosVendor
        {
            get
            {
                return _posVendor;
            }
            set
            {
                _posVendor = value;
            }
        }

        public string PosModel
        {
            get
            {
                return _posModel;
            }
            set
            {
                _posModel = value;
            }
        }

        public string PosSoftVersion
        {
            get
            {
                return _posSoftVersion;
            }
            set
            {
                _posSoftVersion = value;
            }
        }

        public int TransactionType
        {
            get
            {
                return _transactionType;
            }
            set
            {
                _transactionType = value;
            }
        }

        public string IssueTime
        {
            get
            {
                return _issueTime;
            }
            set
            {
                _issueTime = value;
            }
        }

        public int PaymentMode
        {
            get
            {
                return _paymentMode;
            }
            set
            {
                _paymentMode = value;
            }
        }

        public int SaleType
        {
            get
            {
                return _saleType;
            }
            set
            {
                _saleType = value;
            }
        }

        public string Cashier
        {
            get
            {
                return _cashier;
            }
            set
            {
                _cashier = value;
            }
        }

        /// <summary>
        /// JsonProperty makes Newtonsoft.Json write and read this value under the name
        /// Currency-Type instead of CurrencyType; renaming the C# property leaves the JSON name
        /// unchanged.
        /// </summary>
        [JsonProperty("Currency-Type")]
        public string CurrencyType
        {
            get
            {
                return _currencyType;
            }
            set
            {
                _currencyType = value;
            }
        }

        /// <summary>
        /// Same renaming as above: the JSON name is Conversion-Rate, with a hyphen that no C#
        /// identifier can hold.
        /// </summary>
        [JsonProperty("Conversion-Rate")]
        public decimal ConversionRate
        {
            get
            {
                return _conversionRate;
            }
            set
            {
                _conversionRate = value;
            }
        }

        public string LocalPurchaseOrder
        {
            get
            {
                return _localPurchaseOrder;
            }
            set
            {
                _localPurchaseOrder = value;
            }
        }

        /// <summary>
        /// EIAN is a free string, and no length or format is checked.
        /// </summary>
        public string EIAN
        {
            get
            {
                return _eian;
            }
            set
            {
                _eian = value;
            }
        }

        /// <summary>
        /// The buyer fields are all optional strings here; an empty or null BuyerTPIN is stored
        /// without complaint.
        /// </summary>
        public string BuyerTPIN
        {
            get
            {
                return _buyerTPIN;
            }
            set
            {
                _buyerTPIN = value;
            }
        }

        public string BuyerName
        {
            get
            {
                return _buyerName;
            }
            set
            {
                _buyerName = value;
            }
        }

        public string BuyerTaxAccountName
        {
            get
            {
                return _buyerTaxAccountName;
            }
            set
            {
                _buyerTaxAccountName = value;
            }
        }

        public string BuyerAddress
        {
            get
            {
                return _buyerAddress;
            }
            set
            {
                _buyerAddress = value;
            }
        }

        public string BuyerTel
        {
            get
            {
                return _buyerTel;
            }
            set
            {
                _buyerTel = value;
            }
        }

        public string OriginalInvoiceCode
        {
            get
            {
                return _originalInvoiceCode;
            }
            set
            {
                _originalInvoiceCode = value;
            }
        }

        public string OriginalInvoiceNumber
        {
            get
            {
                return _originalInvoiceNumber;
            }
            set
            {
                _originalInvoiceNumber = value;
            }
        }

        public string Memo
        {
            get
            {
                return _memo;
            }
            set
            {
                _memo = value;
            }
        }

        public List<Items> Items
        {
            get
            {
                return _items;
            }
            set
            {
                _items = value;
            }
        }
    }
}
