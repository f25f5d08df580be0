/*
 * Holds a company's address, contact, fiscal-date and account details as plain auto-properties.
 * Only Province notifies, by passing its name to the inherited OnPropertyChanged.
 */
using System;

namespace Palladium.Entities
{
    public class CompanyEntity : BaseEntity
    {
        public string Name { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }

        /// <summary>
        /// _Province is public, so assigning it directly stores the value without the
        /// OnPropertyChanged call that the Province setter makes.
        /// </summary>
        public string _Province { get; set; }
        public string Province { get { return _Province; } set { _Province = value; OnPropertyChanged("Province"); } }
        public string Postal { get; set; }
        public string Country { get; set; }
        public string Phone1 { get; set; }
        public string Phone2 { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string CK { get; set; }
        public string VAT { get; set; }
        /// <summary>
        /// These DateTime members are non-nullable, so one that is never set reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime LYStarted { get; set; }
        public DateTime LYEnded { get; set; }
        public DateTime YearStarts { get; set; }
        public DateTime YearEnds { get; set; }
        public DateTime EarliestTran { get; set; }
        public DateTime PeriodClose { get; set; }
        public string CountryCode { get; set; }
        /// <summary>
        /// Logo holds raw bytes and may be null; nothing here checks it against IsDisplayLogo.
        /// </summary>
        public Byte[] Logo { get; set; }
        public string CoSerial { get; set; }
        public string CloudUserName { get; set; }
        public string CloudPassword { get; set; }
        public string Facebook { get; set; }
        public string LinkedIn { get; set; }
        public bool IsDisplayLogo { get; set; }
        public string YodleeUserName { get; set; }
        public CompanyEntity() { }
    }
}
