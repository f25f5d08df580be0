/*
 * Holds one row for serial and lot label printing. It carries item details, stock and price
 * figures, and a serial's location, document, status and line, plus a parallel Old-prefixed set of
 * the same fields. Most field-backed properties store the value and then pass their own name to
 * BaseEntity's OnPropertyChanged. The plain auto-properties, such as Selling, Qty and ExpiryDate,
 * notify nothing. No logic inside the class links the current and Old fields, so callers set each
 * one themselves.
 */
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Each notifying setter calls OnPropertyChanged on every assignment, even when the new value
    /// equals the old one, because nothing compares them first.
    /// </summary>
    public class LabelPrintingSerialEntity : BaseEntity
    {
        string _locName = "";
        public string LocName
        {
            get { return _locName; }
            // The string passed to OnPropertyChanged must match the property name exactly.
            // Renaming a property without editing its literal would report a name that no longer
            // exists on the class.
            set { _locName = value; OnPropertyChanged("LocName"); }
        }

        string _partNumber = "";
        public string PartNumber
        {
            get { return _partNumber; }
            set { _partNumber = value; OnPropertyChanged("PartNumber"); }
        }

        string _desc = "";
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; OnPropertyChanged("Desc"); }
        }

        string _category = "";
        public string Category
        {
            get { return _category; }
            set { _category = value; OnPropertyChanged("Category"); }
        }

        string _subCategory = "";
        public string SubCategory
        {
            get { return _subCategory; }
            set { _subCategory = value; OnPropertyChanged("SubCategory"); }
        }

        string _glNumber = "";
        public string GLNumber
        {
            get { return _glNumber; }
            set { _glNumber = value; OnPropertyChanged("GLNumber"); }
        }

        string _accountSet = "";
        public string AccountSet
        {
            get { return _accountSet; }
            set { _accountSet = value; OnPropertyChanged("AccountSet"); }
        }


        /// <summary>
        /// Amount starts null rather than zero, so an amount that was never assigned can be told
        /// apart from an explicit 0.
        /// </summary>
        int? _amount = default(int?);
        public int? Amount
        {
            get { return _amount; }
            set { _amount = value; OnPropertyChanged("Amount"); }
        }

        /// <summary>
        /// From here to ExpiryDate the members are auto-properties, so assigning them raises no
        /// OnPropertyChanged call and listeners are not told of the change.
        /// </summary>
        public decimal Selling { get; set; }
        public decimal SumOnHand { get; set; }
        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Both bounds are nullable, so either one can be left unset rather than defaulting to
        /// zero.
        /// </summary>
        public decimal? PriceFrom { get; set; }
        public decimal? PriceTo { get; set; }

        public int? IsSelect { get; set; }
        public string SerialNumber { get; set; }
        public string Location { get; set; }
        public decimal Qty { get; set; }
        public string Unit { get; set; }
        public bool IsExpiryDateExists { get; set; }
        public DateTime? ExpiryDate { get; set; }

        int _lastStatus = 0;
        public int LastStatus
        {
            get { return _lastStatus; }
            set { _lastStatus = value; OnPropertyChanged("LastStatus"); }
        }
        /// <summary>
        /// _lastDoc has no initializer, so LastDoc reads null until assigned, unlike the other
        /// string fields here, which start as empty strings.
        /// </summary>
        string _lastDoc;
        public string LastDoc
        {
            get { return _lastDoc; }
            set { _lastDoc = value; OnPropertyChanged("LastDoc"); }
        }
        int _serialLotType = 0;
        public int SerialLotType
        {
            get { return _serialLotType; }
            set { _serialLotType = value; OnPropertyChanged("SerialLotType"); }
        }
        int _lineNumber = 0;
        public int LineNumber
        {
            get { return _lineNumber; }
            set { _lineNumber = value; OnPropertyChanged("LineNumber"); }
        }
        bool _isDimentionExists = false;
        public bool IsDimensionExists { get; set; }
        string _dimention = "";
        public string Dimention
        {
            get { return _dimention; }
            set { _dimention = value; OnPropertyChanged("Dimention"); }
        }
        /// <summary>
        /// The Old-prefixed members mirror SerialNumber, Location, LastDoc, LastStatus,
        /// SerialLotType, LineNumber, ExpiryDate and Qty. Nothing in this class copies values
        /// between the two sets, so code that edits a row must fill both itself.
        /// </summary>
        string _oldSerialNumber = "";
        public string OldSerialNumber
        {
            get { return _oldSerialNumber; }
            set { _oldSerialNumber = value; OnPropertyChanged("OldSerialNumber"); }
        }
        string _oldSerialNumberGRV = "";
        public string OldSerialNumberGRV
        {
            get { return _oldSerialNumberGRV; }
            set { _oldSerialNumberGRV = value; OnPropertyChanged("OldSerialNumberGRV"); }
        }

        string _oldLocation = "";
        public string OldLocation
        {
            get { return _oldLocation; }
            set { _oldLocation = value; OnPropertyChanged("OldLocation"); }
        }

        string _oldLastDoc = "";
        public string OldLastDoc
        {
            get { return _oldLastDoc; }
            set { _oldLastDoc = value; OnPropertyChanged("OldLastDoc"); }
        }

        int _oldLastStatus = 0;
        public int OldLastStatus
        {
            get { return _oldLastStatus; }
            set { _oldLastStatus = value; OnPropertyChanged("OldLastStatus"); }
        }

        int _oldSerialLotType = 0;
        public int OldSerialLotType
        {
            get { return _oldSerialLotType; }
            set { _oldSerialLotType = value; OnPropertyChanged("OldSerialLotType"); }
        }

        int _oldLineNumber = 0;
        public int OldLineNumber
        {
            get { return _oldLineNumber; }
            set { _oldLineNumber = value; OnPropertyChanged("OldLineNumber"); }
        }

        string _invSerialType = "";
        public string InvSerialType
        {
            get { return _invSerialType; }
            set { _invSerialType = value; OnPropertyChanged("InvSerialType"); }
        }
        /// <summary>
        /// BindID is a long that starts at 0 until a caller assigns it.
        /// </summary>
        long _bindID = 0;
        public long BindID
        {
            get { return _bindID; }
            set { _bindID = value; OnPropertyChanged("BindID"); }
        }
        /// <summary>
        /// Unlike the other Old members, OldExpiryDate and OldQty are auto-properties and raise no
        /// change notification.
        /// </summary>
        public DateTime? OldExpiryDate { get; set; }
        public decimal OldQty { get; set; }

        bool _isUpdated = false;
        public bool IsUpdated
        {
            get { return _isUpdated; }
            set { _isUpdated = value; OnPropertyChanged("IsUpdated"); }
        }

        /// <summary>
        /// RowCount is nullable but starts at 0 rather than null, so reading it before any
        /// assignment gives 0.
        /// </summary>
        int? _rowCount = 0;
        public int? RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; OnPropertyChanged("RowCount"); }
        }
        string _bin = "";
        public string Bin
        {
            get { return _bin; }
            set { _bin = value; OnPropertyChanged("Bin"); }
        }
        /// <summary>
        /// InvSerial is a bool flag kept beside the string InvSerialType, and neither value is
        /// derived from the other here.
        /// </summary>
        bool _invSerial = false;
        public bool InvSerial
        {
            get { return _invSerial; }
            set { _invSerial = value; OnPropertyChanged("InvSerial"); }
        }
    }
}
