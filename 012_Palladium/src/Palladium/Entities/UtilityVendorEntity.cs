/*
 * Represents one vendor record for editing and display: name and description, tax code, term,
 * currency and category keys, a postal address, phone, fax and email contacts, five free-form
 * fields, two dates and a tender type. Each public property is paired with a private auto-property
 * that holds the value. The setter writes that value and then raises OnPropertyChanged with the
 * property's name, so a listener reads the new value when notified. No property validates, trims
 * or cross-checks its input, and none depends on another, so they may be set in any order.
 */
using System;

namespace Palladium.Entities
{
    public class UtilityVendorEntity : BaseEntity
    {
        public UtilityVendorEntity() { }

        #region Public Properties...
        private string _vendName { get; set; }
        public string VendName
        {
            get { return _vendName; }

            set
            {
                _vendName = value;
                // The name passed here must stay equal to the property name, because listeners
                // match on that string.
                OnPropertyChanged("VendName");
            }
        }

        private string _vendDesc { get; set; }
        public string VendDesc
        {
            get { return _vendDesc; }

            set
            {
                _vendDesc = value;
                OnPropertyChanged("VendDesc");
            }
        }

        /// <summary>
        /// TaxCode, Term, Currency and VendCategory are plain strings; nothing here checks that
        /// they match an existing tax code, term, currency or category.
        /// </summary>
        private string _taxCode { get; set; }
        public string TaxCode
        {
            get { return _taxCode; }

            set
            {
                _taxCode = value;
                OnPropertyChanged("TaxCode");
            }
        }

        private string _term { get; set; }
        public string Term
        {
            get { return _term; }

            set
            {
                _term = value;
                OnPropertyChanged("Term");
            }
        }

        private string _currency { get; set; }
        public string Currency
        {
            get { return _currency; }

            set
            {
                _currency = value;
                OnPropertyChanged("Currency");
            }
        }

        private string _vendCategory { get; set; }
        public string VendCategory
        {
            get { return _vendCategory; }

            set
            {
                _vendCategory = value;
                OnPropertyChanged("VendCategory");
            }
        }

        /// <summary>
        /// The address is kept as separate parts; this class never joins Street1, Street2, City,
        /// Province and Postal into one string.
        /// </summary>
        private string _street1 { get; set; }
        public string Street1
        {
            get { return _street1; }

            set
            {
                _street1 = value;
                OnPropertyChanged("Street1");
            }
        }

        private string _street2 { get; set; }
        public string Street2
        {
            get { return _street2; }

            set
            {
                _street2 = value;
                OnPropertyChanged("Street2");
            }
        }

        private string _city { get; set; }
        public string City
        {
            get { return _city; }

            set
            {
                _city = value;
                OnPropertyChanged("City");
            }
        }

        private string _province { get; set; }
        public string Province
        {
            get { return _province; }

            set
            {
                _province = value;
                OnPropertyChanged("Province");
            }
        }

        private string _postal { get; set; }
        public string Postal
        {
            get { return _postal; }

            set
            {
                _postal = value;
                OnPropertyChanged("Postal");
            }
        }

        private string _phone { get; set; }
        public string Phone
        {
            get { return _phone; }

            set
            {
                _phone = value;
                OnPropertyChanged("Phone");
            }
        }

        /// <summary>
        /// Phone and CellPhone are independent; setting one leaves the other untouched.
        /// </summary>
        private string _cellPhone { get; set; }
        public string CellPhone
        {
            get { return _cellPhone; }

            set
            {
                _cellPhone = value;
                OnPropertyChanged("CellPhone");
            }
        }

        private string _fax { get; set; }
        public string Fax
        {
            get { return _fax; }

            set
            {
                _fax = value;
                OnPropertyChanged("Fax");
            }
        }

        private string _email { get; set; }
        public string Email
        {
            get { return _email; }

            set
            {
                _email = value;
                OnPropertyChanged("Email");
            }
        }

        /// <summary>
        /// VAT is a string, so leading zeros and letters are kept exactly as assigned.
        /// </summary>
        private string _vAT { get; set; }
        public string VAT
        {
            get { return _vAT; }

            set
            {
                _vAT = value;
                OnPropertyChanged("VAT");
            }
        }

        /// <summary>
        /// Defaults to false, so a new vendor reads as active until Inactive is set to true.
        /// </summary>
        private bool _inactive { get; set; }
        public bool Inactive
        {
            get { return _inactive; }

            set
            {
                _inactive = value;
                OnPropertyChanged("Inactive");
            }
        }

        private string _contact { get; set; }
        public string Contact
        {
            get { return _contact; }

            set
            {
                _contact = value;
                OnPropertyChanged("Contact");
            }
        }

        /// <summary>
        /// Field1 to Field5 are general-purpose text slots with no meaning assigned here, and each
        /// notifies under its own name only.
        /// </summary>
        private string _field1 { get; set; }
        public string Field1
        {
            get { return _field1; }

            set
            {
                _field1 = value;
                OnPropertyChanged("Field1");
            }
        }

        private string _field2 { get; set; }
        public string Field2
        {
            get { return _field2; }

            set
            {
                _field2 = value;
                OnPropertyChanged("Field2");
            }
        }

        private string _field3 { get; set; }
        public string Field3
        {
            get { return _field3; }

            set
            {
                _field3 = value;
                OnPropertyChanged("Field3");
            }
        }

        private string _field4 { get; set; }
        public string Field4
        {
            get { return _field4; }

            set
            {
                _field4 = value;
                OnPropertyChanged("Field4");
            }
        }

        private string _field5 { get; set; }
        public string Field5
        {
            get { return _field5; }

            set
            {
                _field5 = value;
                OnPropertyChanged("Field5");
            }
        }

        /// <summary>
        /// DateTime is a value type, so Updated and Since read as DateTime.MinValue until assigned,
        /// never null; code that tests for an unset date must compare against that value.
        /// </summary>
        private DateTime _updated { get; set; }
        public DateTime Updated
        {
            get { return _updated; }

            set
            {
                _updated = value;
                OnPropertyChanged("Updated");
            }
        }

        private DateTime _since { get; set; }
        public DateTime Since
        {
            get { return _since; }

            set
            {
                _since = value;
                OnPropertyChanged("Since");
            }
        }

        /// <summary>
        /// Last property in the region. Like the others, it stores before it notifies, so a handler
        /// reading TenderType inside the notification sees the new value.
        /// </summary>
        private string _tenderType { get; set; }
        public string TenderType
        {
            get { return _tenderType; }

            set
            {
                _tenderType = value;
                OnPropertyChanged("TenderType");
            }
        }
        #endregion

    }
}
