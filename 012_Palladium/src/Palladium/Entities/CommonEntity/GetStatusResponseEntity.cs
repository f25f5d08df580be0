/*
 * Models a status reply as nested plain objects: the response holds device and taxpayer strings,
 * two flags, a MonitoringInfo and a list of TaxInfo, and each TaxInfo holds a list of Category
 * entries with a rate and two date strings. Both list-holding classes create empty lists in their
 * constructors, so a freshly built object can be walked without null checks on those lists, though
 * a setter can still replace them with null. Success data and the ErrorCode and Description pair
 * share the one class, and nothing here decides which set a reply fills.
 */
namespace Palladium.Entities.CommonEntity
{
    using System.Collections.Generic;

    public class GetStatusResponseEntity
    {
        private string _hardwareVersion;

        private string _softwareVersion;

        private string _serialNumber;

        private string _manufacturer;

        private string _model;

        private string _TPIN;

        private string _taxpayerName;

        /// <summary>
        /// ESDTime is kept as text, so no parsing or time-zone handling happens here; a caller
        /// wanting a DateTime has to parse it.
        /// </summary>
        private string _esdTime;

        private string _terminalID;

        /// <summary>
        /// Both flags default to false, so a reply that never sets them cannot be told apart from
        /// one that set them to false.
        /// </summary>
        private bool _isInitialized;

        private bool _isLocked;

        /// <summary>
        /// Not created by the constructor, so it stays null until assigned, unlike the TaxInfo
        /// list.
        /// </summary>
        private MonitoringInfo _monitoringInfo;

        private List<TaxInfo> _taxInfo;

        private string _errorCode;

        private string _description;

        /// <summary>
        /// Starting TaxInfo as an empty list lets callers add or enumerate entries at once; without
        /// this line a default instance would throw on TaxInfo.Add.
        /// </summary>
        public GetStatusResponseEntity()
        {
            this.TaxInfo = new List<TaxInfo>();
        }

        public string HardwareVersion
        {
            get
            {
                return _hardwareVersion;
            }
            set
            {
                _hardwareVersion = value;
            }
        }

        public string SoftwareVersion
        {
            get
            {
                return _softwareVersion;
            }
            set
            {
                _softwareVersion = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return _serialNumber;
            }
            set
            {
                _serialNumber = value;
            }
        }

        public string Manufacturer
        {
            get
            {
                return _manufacturer;
            }
            set
            {
                _manufacturer = value;
            }
        }

        public string Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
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

        public bool IsInitialized
        {
            get
            {
                return _isInitialized;
            }
            set
            {
                _isInitialized = value;
            }
        }

        public bool IsLocked
        {
            get
            {
                return _isLocked;
            }
            set
            {
                _isLocked = value;
            }
        }

        public MonitoringInfo MonitoringInfo
        {
            get
            {
                return _monitoringInfo;
            }
            set
            {
                _monitoringInfo = value;
            }
        }

        /// <summary>
        /// The setter accepts any list, including null, which undoes the constructor's empty
        /// default.
        /// </summary>
        public List<TaxInfo> TaxInfo
        {
            get
            {
                return _taxInfo;
            }
            set
            {
                _taxInfo = value;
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

        /// <summary>
        /// ErrorCode and Description are plain strings; this class holds no rule about which codes
        /// mean success.
        /// </summary>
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
    /// One tax type with its categories; the constructor's empty Category list serves the same
    /// purpose as the TaxInfo default above.
    /// </summary>
    public class TaxInfo
    {
        private string _taxType;

        private List<Category> _category;

        public TaxInfo()
        {
            this.Category = new List<Category>();
        }

        public List<Category> Category
        {
            get
            {
                return _category;
            }
            set
            {
                _category = value;
            }
        }

        public string TaxType
        {
            get
            {
                return _taxType;
            }
            set
            {
                _taxType = value;
            }
        }
    }

    /// <summary>
    /// A single tax category: an integer id, a label, a name, a decimal rate and two date strings.
    /// </summary>
    public class Category
    {
        private int _categoryId;

        private string _taxLabel;

        private string _taxName;

        /// <summary>
        /// Decimal keeps the rate exact in base ten, so a value such as 0.16 is stored without
        /// binary rounding; whether a rate is a fraction or a percent is not fixed here.
        /// </summary>
        private decimal _taxRate;

        /// <summary>
        /// Effective and expired dates are strings, so no ordering between them is checked; an
        /// expired date earlier than the effective date is kept as given.
        /// </summary>
        private string _effectiveDate;

        private string _expiredDate;

        public string ExpiredDate
        {
            get
            {
                return _expiredDate;
            }
            set
            {
                _expiredDate = value;
            }
        }

        public string EffectiveDate
        {
            get
            {
                return _effectiveDate;
            }
            set
            {
                _effectiveDate = value;
            }
        }

        public decimal TaxRate
        {
            get
            {
                return _taxRate;
            }
            set
            {
                _taxRate = value;
            }
        }

        public string TaxName
        {
            get
            {
                return _taxName;
            }
            set
            {
                _taxName = value;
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

        /// <summary>
        /// CategoryId defaults to 0 when not set, so 0 cannot be told apart from a missing id.
        /// </summary>
        public int CategoryId
        {
            get
            {
                return _categoryId;
            }
            set
            {
                _categoryId = value;
            }
        }
    }
}
