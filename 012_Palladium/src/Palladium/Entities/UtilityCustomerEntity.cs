/*
 * Holds one customer record as bindable properties: name and description, tax code, term, currency
 * and category, a street address, phone numbers and email, a VAT string, credit settings, five
 * free-text fields, two nullable dates, a tender type and an int print method. Every setter stores
 * the value and then calls OnPropertyChanged, inherited from BaseEntity, with the property's own
 * name. Nothing is validated or derived here. Strings start null, bools false, numbers zero and
 * the dates null.
 */
using System;

namespace Palladium.Entities
{
    public class UtilityCustomerEntity : BaseEntity
    {
        /// <summary>
        /// Sets nothing, so a new instance has no name, a credit limit of 0 and both credit flags
        /// off until a caller assigns them.
        /// </summary>
        public UtilityCustomerEntity()
        {
        }

        string _custName { get; set; }
        public string CustName
        {
            get { return _custName; }
            set { _custName = value; OnPropertyChanged("CustName"); }
        }

        string _custDesc { get; set; }
        public string CustDesc
        {
            get { return _custDesc; }
            set { _custDesc = value; OnPropertyChanged("CustDesc"); }
        }

        string _taxCode { get; set; }
        public string TaxCode
        {
            get { return _taxCode; }
            set { _taxCode = value; OnPropertyChanged("TaxCode"); }
        }

        string _term { get; set; }
        public string Term
        {
            get { return _term; }
            set { _term = value; OnPropertyChanged("Term"); }
        }

        string _currency { get; set; }
        public string Currency
        {
            get { return _currency; }
            set { _currency = value; OnPropertyChanged("Currency"); }
        }

        string _custCategory { get; set; }
        public string CustCategory
        {
            get { return _custCategory; }
            set { _custCategory = value; OnPropertyChanged("CustCategory"); }
        }

        string _street1 { get; set; }
        public string Street1
        {
            get { return _street1; }
            set { _street1 = value; OnPropertyChanged("Street1"); }
        }

        string _street2 { get; set; }
        public string Street2
        {
            get { return _street2; }
            set { _street2 = value; OnPropertyChanged("Street2"); }
        }

        string _city { get; set; }
        public string City
        {
            get { return _city; }
            set { _city = value; OnPropertyChanged("City"); }
        }

        string _province { get; set; }
        public string Province
        {
            get { return _province; }
            set { _province = value; OnPropertyChanged("Province"); }
        }

        string _postal { get; set; }
        public string Postal
        {
            get { return _postal; }
            set { _postal = value; OnPropertyChanged("Postal"); }
        }

        string _phone { get; set; }
        public string Phone
        {
            get { return _phone; }
            set { _phone = value; OnPropertyChanged("Phone"); }
        }

        string _cellPhone { get; set; }
        public string CellPhone
        {
            get { return _cellPhone; }
            set { _cellPhone = value; OnPropertyChanged("CellPhone"); }
        }

        string _fax { get; set; }
        public string Fax
        {
            get { return _fax; }
            set { _fax = value; OnPropertyChanged("Fax"); }
        }

        string _email { get; set; }
        public string Email
        {
            get { return _email; }
            set { _email = value; OnPropertyChanged("Email"); }
        }

        /// <summary>
        /// VAT is kept as text rather than a number, so leading zeros or letters are kept as
        /// entered.
        /// </summary>
        string _vAT { get; set; }
        public string VAT
        {
            get { return _vAT; }
            set { _vAT = value; OnPropertyChanged("VAT"); }
        }

        /// <summary>
        /// CreditLimit is a decimal with no range check, so zero and negative values are stored as
        /// given, and nothing here compares it with any balance.
        /// </summary>
        decimal _creditLimit;
        public decimal CreditLimit
        {
            get { return _creditLimit; }
            set { _creditLimit = value; OnPropertyChanged("CreditLimit"); }
        }

        /// <summary>
        /// A plain field backs Inactive, while most other members here use a private auto-property;
        /// both forms store the value the same way.
        /// </summary>
        bool _inactive;
        public bool Inactive
        {
            get { return _inactive; }
            set { _inactive = value; OnPropertyChanged("Inactive"); }
        }

        string _contact { get; set; }
        public string Contact
        {
            get { return _contact; }
            set { _contact = value; OnPropertyChanged("Contact"); }
        }

        /// <summary>
        /// Field1 through Field5 are independent strings that this class gives no fixed meaning,
        /// and each accepts any text, including null.
        /// </summary>
        string _field1 { get; set; }
        public string Field1
        {
            get { return _field1; }
            set { _field1 = value; OnPropertyChanged("Field1"); }
        }

        string _field2 { get; set; }
        public string Field2
        {
            get { return _field2; }
            set { _field2 = value; OnPropertyChanged("Field2"); }
        }

        string _field3 { get; set; }
        public string Field3
        {
            get { return _field3; }
            set { _field3 = value; OnPropertyChanged("Field3"); }
        }

        string _field4 { get; set; }
        public string Field4
        {
            get { return _field4; }
            set { _field4 = value; OnPropertyChanged("Field4"); }
        }

        string _field5 { get; set; }
        public string Field5
        {
            get { return _field5; }
            set { _field5 = value; OnPropertyChanged("Field5"); }
        }

        /// <summary>
        /// Updated and Since are nullable, so null stands for no date. They start as null, whereas
        /// a plain DateTime would read as DateTime.MinValue.
        /// </summary>
        DateTime? _updated { get; set; }
        public DateTime? Updated
        {
            get { return _updated; }
            set { _updated = value; OnPropertyChanged("Updated"); }
        }

        DateTime? _since { get; set; }
        public DateTime? Since
        {
            get { return _since; }
            set { _since = value; OnPropertyChanged("Since"); }
        }

        /// <summary>
        /// CreditCtrl and CreditHold are stored separately and are not tied to each other or to
        /// CreditLimit, so setting CreditHold to true leaves CreditCtrl unchanged.
        /// </summary>
        bool _creditCtrl { get; set; }
        public bool CreditCtrl
        {
            get { return _creditCtrl; }
            set { _creditCtrl = value; OnPropertyChanged("CreditCtrl"); }
        }

        bool _creditHold { get; set; }
        public bool CreditHold
        {
            get { return _creditHold; }
            set { _creditHold = value; OnPropertyChanged("CreditHold"); }
        }

        string _tenderType { get; set; }
        public string TenderType
        {
            get { return _tenderType; }
            set { _tenderType = value; OnPropertyChanged("TenderType"); }
        }

        /// <summary>
        /// NAPrintMethod is a bare int with no range check, so any integer is stored, including the
        /// default 0. This class gives no meaning to its values.
        /// </summary>
        int _naPrintMethod;
        public int NAPrintMethod
        {
            get { return _naPrintMethod; }
            set { _naPrintMethod = value; OnPropertyChanged("NAPrintMethod"); }
        }
    }
}
