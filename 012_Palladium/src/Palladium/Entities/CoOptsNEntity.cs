/*
 * Holds a set of option values as one object, mostly strings plus bool flags that sit beside the
 * address and business-number values. Nearly every property keeps its value in a private storage
 * member and, after storing it, calls the inherited OnPropertyChanged with its own public name.
 * The FTP, ManPromtek and CompCode members at the end are plain auto-properties with no such call.
 * Buyer is the only setter with logic, replacing a blank value with the text "Buyer". No property
 * reads or changes another, so setters can be called in any order.
 */
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities 
{
    public class CoOptsNEntity : BaseEntity 
    {
        #region Constructor Declaration

        public CoOptsNEntity()
        {
        }
        #endregion

        #region Property Declaration

        /// <summary>
        /// StateProv and every property below it down to Buyer follow one shape: a private
        /// auto-property as storage, and a public property whose setter stores the value and then
        /// calls OnPropertyChanged with the public name as a string literal. The literal is not
        /// checked against the property name, so a rename must change both.
        /// </summary>
        private string _StateProv { get; set; }
        public string StateProv
        {
            get { return _StateProv; }
            set
            {
                _StateProv = value;
                // Notification runs after the store, so a handler that reads StateProv sees the
                // new value.
                OnPropertyChanged("StateProv");
            }
        }

        /// <summary>
        /// The storage member here starts with a lower-case c while the public property is
        /// CityProv; the notification string follows the public name, not the storage name.
        /// </summary>
        private string _cityProv { get; set; }
        public string CityProv
        {
            get { return _cityProv; }
            set
            {
                _cityProv = value;
                OnPropertyChanged("CityProv");
            }
        }

        private string _Postal { get; set; }
        public string Postal
        {
            get { return _Postal; }
            set
            {
                _Postal = value;
                OnPropertyChanged("Postal");
            }
        }

        private string _BusinessNo { get; set; }
        public string BusinessNo
        {
            get { return _BusinessNo; }
            set
            {
                _BusinessNo = value;
                OnPropertyChanged("BusinessNo");
            }
        }

        private string _Cheque { get; set; }
        public string Cheque
        {
            get { return _Cheque; }
            set
            {
                _Cheque = value;
                OnPropertyChanged("Cheque");
            }
        }

        /// <summary>
        /// Customers, Vendors, Record and Open are strings with no validation or default; an empty
        /// string is stored as given.
        /// </summary>
        private string _Customers { get; set; }
        public string Customers
        {
            get { return _Customers; }
            set
            {
                _Customers = value;
                OnPropertyChanged("Customers");
            }
        }

        private string _Vendors { get; set; }
        public string Vendors
        {
            get { return _Vendors; }
            set
            {
                _Vendors = value;
                OnPropertyChanged("Vendors");
            }
        }

        private string _Record { get; set; }
        public string Record
        {
            get { return _Record; }
            set
            {
                _Record = value;
                OnPropertyChanged("Record");
            }
        }

        private string _Open { get; set; }
        public string Open
        {
            get { return _Open; }
            set
            {
                _Open = value;
                OnPropertyChanged("Open");
            }
        }

        private string _VendInv { get; set; }
        public string VendInv
        {
            get { return _VendInv; }
            set
            {
                _VendInv = value;
                OnPropertyChanged("VendInv");
            }
        }

        private string _Voucher { get; set; }
        public string Voucher
        {
            get { return _Voucher; }
            set
            {
                _Voucher = value;
                OnPropertyChanged("Voucher");
            }
        }

        /// <summary>
        /// DepreciationMethod1 to DepreciationMethod5 are five independent string slots; no setter
        /// reads or orders them against each other, and each reads null until set.
        /// </summary>
        private string _DepreciationMethod1 { get; set; }
        public string DepreciationMethod1
        {
            get { return _DepreciationMethod1; }
            set
            {
                _DepreciationMethod1 = value;
                OnPropertyChanged("DepreciationMethod1");
            }
        }

        private string _DepreciationMethod2 { get; set; }
        public string DepreciationMethod2
        {
            get { return _DepreciationMethod2; }
            set
            {
                _DepreciationMethod2 = value;
                OnPropertyChanged("DepreciationMethod2");
            }
        }

        private string _DepreciationMethod3 { get; set; }
        public string DepreciationMethod3
        {
            get { return _DepreciationMethod3; }
            set
            {
                _DepreciationMethod3 = value;
                OnPropertyChanged("DepreciationMethod3");
            }
        }

        private string _DepreciationMethod4 { get; set; }
        public string DepreciationMethod4
        {
            get { return _DepreciationMethod4; }
            set
            {
                _DepreciationMethod4 = value;
                OnPropertyChanged("DepreciationMethod4");
            }
        }

        private string _DepreciationMethod5 { get; set; }
        public string DepreciationMethod5
        {
            get { return _DepreciationMethod5; }
            set
            {
                _DepreciationMethod5 = value;
                OnPropertyChanged("DepreciationMethod5");
            }
        }

        /// <summary>
        /// StateProvMandatory, CityProvMandatory, PostalMandatory and BusinessNoMandatory pair with
        /// StateProv, CityProv, Postal and BusinessNo, but the class only stores each flag, default
        /// false, and never checks the paired string against it.
        /// </summary>
        private bool _StateProvMandatory { get; set; }
        public bool StateProvMandatory
        {
            get { return _StateProvMandatory; }
            set
            {
                _StateProvMandatory = value;
                OnPropertyChanged("StateProvMandatory");
            }
        }

        private bool _cityProvMandatory { get; set; }
        public bool CityProvMandatory
        {
            get { return _cityProvMandatory; }
            set
            {
                _cityProvMandatory = value;
                OnPropertyChanged("CityProvMandatory");
            }
        }

        private bool _PostalMandatory { get; set; }
        public bool PostalMandatory
        {
            get { return _PostalMandatory; }
            set
            {
                _PostalMandatory = value;
                OnPropertyChanged("PostalMandatory");
            }
        }

        private bool _BusinessNoMandatory { get; set; }
        public bool BusinessNoMandatory
        {
            get { return _BusinessNoMandatory; }
            set
            {
                _BusinessNoMandatory = value;
                OnPropertyChanged("BusinessNoMandatory");
            }
        }

        /// <summary>
        /// Contact and Contact2 are separate values; setting one leaves the other untouched.
        /// </summary>
        private string _Contact { get; set; }
        public string Contact
        {
            get { return _Contact; }
            set
            {
                _Contact = value;
                OnPropertyChanged("Contact");
            }
        }

        private string _Contact2 { get; set; }
        public string Contact2
        {
            get { return _Contact2; }
            set
            {
                _Contact2 = value;
                OnPropertyChanged("Contact2");
            }
        }

        /// <summary>
        /// BuyoutCostEdit and UnitCost are typed as strings, so no numeric parsing or range check
        /// happens here.
        /// </summary>
        private string _BuyoutCostEdit { get; set; }
        public string BuyoutCostEdit
        {
            get { return _BuyoutCostEdit; }
            set
            {
                _BuyoutCostEdit = value;
                OnPropertyChanged("BuyoutCostEdit");
            }
        }

        private string _UnitCost { get; set; }
        public string UnitCost
        {
            get { return _UnitCost; }
            set
            {
                _UnitCost = value;
                OnPropertyChanged("UnitCost");
            }
        }

        /// <summary>
        /// The three AssetLocationLabel properties and the four profit labels below are strings
        /// with no default, so each reads null until a value is set.
        /// </summary>
        private string _AssetLocationLabel1 { get; set; }
        public string AssetLocationLabel1
        {
            get { return _AssetLocationLabel1; }
            set
            {
                _AssetLocationLabel1 = value;
                OnPropertyChanged("AssetLocationLabel1");
            }
        }

        private string _AssetLocationLabel2 { get; set; }
        public string AssetLocationLabel2
        {
            get { return _AssetLocationLabel2; }
            set
            {
                _AssetLocationLabel2 = value;
                OnPropertyChanged("AssetLocationLabel2");
            }
        }

        private string _AssetLocationLabel3 { get; set; }
        public string AssetLocationLabel3
        {
            get { return _AssetLocationLabel3; }
            set
            {
                _AssetLocationLabel3 = value;
                OnPropertyChanged("AssetLocationLabel3");
            }
        }

        private string _profitLossAfterTaxLabel { get; set; }
        public string ProfitLossAfterTaxLabel 
        {
            get { return _profitLossAfterTaxLabel; }
            set 
            { 
                _profitLossAfterTaxLabel = value;
                OnPropertyChanged("ProfitLossAfterTaxLabel");
            }
        }

        private string _profitLossBeforeTaxLabel { get; set; }
        public string ProfitLossBeforeTaxLabel
        {
            get { return _profitLossBeforeTaxLabel; }
            set
            {
                _profitLossBeforeTaxLabel = value;
                OnPropertyChanged("ProfitLossBeforeTaxLabel");
            }
        }

        private string _grossProfitLabel { get; set; }
        public string GrossProfitLabel 
        {
            get { return _grossProfitLabel; }
            set 
            { 
                _grossProfitLabel = value;
                OnPropertyChanged("GrossProfitLabel");
            }
        }

        private string _operatingProfitLabel { get; set; }
        public string OperatingProfitLabel 
        { 
            get { return _operatingProfitLabel; }
            set 
            { 
                _operatingProfitLabel = value;
                OnPropertyChanged("OperatingProfitLabel");
            }
        }

        /// <summary>
        /// Buyer is the only property here with a fallback; the getter returns the stored value as
        /// is, which is null until the first set.
        /// </summary>
        private string _Buyer { get; set; }
        public string Buyer
        {
            get 
            { return _Buyer; }
            set 
            {
                // The value is stored first and then replaced when null, empty or whitespace, so
                // the notification below always follows the final value: setting "  " stores
                // "Buyer", while setting "Agent" keeps "Agent".
                _Buyer = value;
                if (string.IsNullOrWhiteSpace(_Buyer))
                    _Buyer = "Buyer";
                OnPropertyChanged("Buyer"); 
            }
        }

        /// <summary>
        /// From here to CompCode the members are plain auto-properties, so setting them makes no
        /// OnPropertyChanged call from this class.
        /// </summary>
        public bool ManPromtekRead { get; set; }
        public string PalladiumFTPPath { get; set; }
        public string PalladiumFTPUserId { get; set; }
        public string PalladiumFTPPassword { get; set; }
        public string ManPromtekLoc { get; set; }

        /// <summary>
        /// CompCode, like the members above it, has no validation and reads null until set.
        /// </summary>
        public string CompCode { get; set; }
        #endregion
    }
}
