/*
 * Carries one account record: its GLNumber, description, class, type and sub-account flag, a
 * second set of members prefixed PP, a ConvAcc string, AllowCenters and Bank flags, a group code
 * and a currency. Every setter stores the value and calls OnPropertyChanged from BaseEntity with
 * the property's name. SelectedAccType is the only setter that filters its input. A nested enum,
 * GLAccGridCols, gives names to the integers 0 through 9.
 */
using System.Collections.ObjectModel;

namespace Palladium.Entities
{
    public class UtilityAccountEntity : BaseEntity
    {
        public UtilityAccountEntity()
        {
            
        }

        string _gLNumber { get; set; }
        public string GLNumber
        {
            get { return _gLNumber; }
            set { _gLNumber = value; OnPropertyChanged("GLNumber"); }
        }

        int _accType;
        public int AccType
        {
            get { return _accType; }
            set { _accType = value; OnPropertyChanged("AccType"); }
        }

        /// <summary>
        /// The setter replaces the whole collection reference and notifies; adding items to or
        /// removing them from the current collection does not pass through this setter.
        /// </summary>
        ObservableCollection<string> _accountType;
        public ObservableCollection<string> AccountType
        {
            get { return _accountType; }
            set { _accountType = value; OnPropertyChanged("AccountType"); }
        }

        string _selectedAccType;
        public string SelectedAccType
        {
            get { return _selectedAccType; }
            // A null assignment is ignored, but OnPropertyChanged still runs: with "Asset" stored,
            // setting null keeps "Asset" and still notifies. The field starts as null, so reading
            // it before any non-null set returns null.
            set { if (value != null) _selectedAccType = value; OnPropertyChanged("SelectedAccType"); }
        }

        int _accClass { get; set; }
        public int AccClass
        {
            get { return _accClass; }
            set { _accClass = value; OnPropertyChanged("AccClass"); }
        }

        string _desc { get; set; }
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; OnPropertyChanged("Desc"); }
        }

        bool _subAccount { get; set; }
        public bool SubAccount
        {
            get { return _subAccount; }
            set { _subAccount = value; OnPropertyChanged("SubAccount"); }
        }

        string _pPGLNumber { get; set; }
        public string PPGLNumber
        {
            get { return _pPGLNumber; }
            set { _pPGLNumber = value; OnPropertyChanged("PPGLNumber"); }
        }

        string _pPDesc { get; set; }
        public string PPDesc
        {
            get { return _pPDesc; }
            set { _pPDesc = value; OnPropertyChanged("PPDesc"); }
        }

        string _pPAccClass { get; set; }
        public string PPAccClass
        {
            get { return _pPAccClass; }
            set { _pPAccClass = value; OnPropertyChanged("PPAccClass"); }
        }

        bool _allowCenters;
        public bool AllowCenters
        {
            get { return _allowCenters; }
            set { _allowCenters = value; OnPropertyChanged("AllowCenters"); }
        }

        string _convAcc;
        public string ConvAcc
        {
            get { return _convAcc; }
            set { _convAcc = value; OnPropertyChanged("ConvAcc"); }
        }

        

        /// <summary>
        /// Each member carries an explicit value equal to its position, from Col0 = 0 through
        /// AccClass = 9. Code that converts between these members and int depends on those numbers,
        /// so reordering members leaves the numbers unchanged, but editing a value changes them.
        /// </summary>
        public enum GLAccGridCols
        {
            Col0 = 0,
            ConvAcc = 1,
            ConvAccDesc = 2,
            ConvAccClass = 3,
            ConvSubAcc = 4,
            PalAccType = 5,
            PalAcc = 6,
            AccType = 7,
            PalAccClass = 8,
            AccClass = 9
        }

        int _groupCode { get; set; }
        public int GroupCode
        {
            get { return _groupCode; }
            set { _groupCode = value; OnPropertyChanged("GroupCode"); }
        }

        bool _bank { get; set; }
        public bool Bank
        {
            get { return _bank; }
            set { _bank = value; OnPropertyChanged("Bank"); }
        }

        string _currency { get; set; }
        public string Currency
        {
            get { return _currency; }
            set { _currency = value; OnPropertyChanged("Currency"); }
        }
    }
}
