/*
 * Models a sign-invoice reply holding a TPIN, taxpayer name and address, terminal and time
 * strings, the invoice code, number and fiscal code, a list of TaxItem entries, a decimal total,
 * verification URL and QR code text, plus an ErrorCode and Description. TaxItem holds one label,
 * category name, rate and tax amount each. Nothing in either class derives one value from another,
 * so the total and the per-item amounts are kept exactly as supplied and are not checked against
 * each other.
 */
namespace Palladium.Entities.CommonEntity
{
    using System.Collections.Generic;

    public class SignInvoiceResponseEntity
    {
        private string _TPIN;

        private string _taxpayerName;

        private string _address;

        private string _esdTime;

        private string _terminalID;

        /// <summary>
        /// Invoice code, number and fiscal code are strings, so leading zeros and non-digit
        /// characters survive untouched.
        /// </summary>
        private string _invoiceCode;

        private string _invoiceNumber;

        private string _fiscalCode;

        /// <summary>
        /// TalkTime and ESDTime are raw strings with no parsing or format check.
        /// </summary>
        private string _talkTime;

        private string _operator;

        /// <summary>
        /// TaxItems has no initializer, so it stays null until assigned, unlike the lists in
        /// GetStatusResponseEntity; check for null before enumerating.
        /// </summary>
        private List<TaxItem> _taxItems;

        /// <summary>
        /// Decimal keeps amounts like 115.50 exact; it defaults to 0, so a reply without a total
        /// reads as 0.
        /// </summary>
        private decimal _totalAmount;

        private string _verificationUrl;

        /// <summary>
        /// The QR code value is kept as a string; this class neither builds nor decodes it.
        /// </summary>
        private string _verificationQRCode;

        /// <summary>
        /// The error fields sit beside the success fields, and no property here signals which kind
        /// of reply this is, so a caller has to inspect ErrorCode itself.
        /// </summary>
        private string _errorCode;

        private string _description;

        public decimal TotalAmount
        {
            get
            {
                return _totalAmount;
            }
            set
            {
                _totalAmount = value;
            }
        }

        public string Operator
        {
            get
            {
                return _operator;
            }
            set
            {
                _operator = value;
            }
        }

        public List<TaxItem> TaxItems
        {
            get
            {
                return _taxItems;
            }
            set
            {
                _taxItems = value;
            }
        }

        public string VerificationQRCode
        {
            get
            {
                return _verificationQRCode;
            }
            set
            {
                _verificationQRCode = value;
            }
        }

        public string VerificationUrl
        {
            get
            {
                return _verificationUrl;
            }
            set
            {
                _verificationUrl = value;
            }
        }

        public string TalkTime
        {
            get
            {
                return _talkTime;
            }
            set
            {
                _talkTime = value;
            }
        }

        public string FiscalCode
        {
            get
            {
                return _fiscalCode;
            }
            set
            {
                _fiscalCode = value;
            }
        }

        public string InvoiceNumber
        {
            get
            {
                return _invoiceNumber;
            }
            set
            {
                _invoiceNumber = value;
            }
        }

        public string InvoiceCode
        {
            get
            {
                return _invoiceCode;
            }
            set
            {
                _invoiceCode = value;
            }
        }

        public string TerminalID
        {
            get
            {
                return _terminalID;
            }
            set
            {
                _terminalID = value;
            }
        }

        public string ESDTime
        {
            get
            {
                return _esdTime;
            }
            set
            {
                _esdTime = value;
            }
        }

        public string Address
        {
            get
            {
                return _address;
            }
            set
            {
                _address = value;
            }
        }

        public string TaxpayerName
        {
            get
            {
                return _taxpayerName;
            }
            set
            {
                _taxpayerName = value;
            }
        }

        public string TPIN
        {
            get
            {
                return _TPIN;
            }
            set
            {
                _TPIN = value;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        public string ErrorCode
        {
            get
            {
                return _errorCode;
            }
            set
            {
                _errorCode = value;
            }
        }
    }

    /// <summary>
    /// One tax line of the reply; TaxAmount is not computed from Rate, so for a line with Rate 0.16
    /// the amount is whatever the source supplied, not a product worked out here.
    /// </summary>
    public class TaxItem
    {
        private string _taxLabel;

        private string _categoryName;

        private decimal _rate;

        private decimal _taxAmount;

        public decimal TaxAmount
        {
            get
            {
                return _taxAmount;
            }
            set
            {
                _taxAmount = value;
            }
        }

        /// <summary>
        /// Rate is decimal with no set scale, and whether it holds a fraction or a percentage is
        /// not fixed by this class.
        /// </summary>
        public decimal Rate
        {
            get
            {
                return _rate;
            }
            set
            {
                _rate = value;
            }
        }

        public string CategoryName
        {
            get
            {
                return _categoryName;
            }
            set
            {
                _categoryName = value;
            }
        }

        public string TaxLabel
        {
            get
            {
                return _taxLabel;
            }
            set
            {
                _taxLabel = value;
            }
        }
    }
   
}
