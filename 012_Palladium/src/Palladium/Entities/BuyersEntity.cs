/*
 * Holds a buyer's contact record: address, phones, email, social handles, picture bytes,
 * year-to-date purchases, activity dates and notes, and it derives from BaseEntity. Every member
 * is a plain auto-property, so YTDPurchasesFormatToCurrency is not kept in step with YTDPurchases,
 * and whoever fills the object sets both.
 */
using System;

namespace Palladium.Entities
{
    public class BuyersEntity:BaseEntity
    {
        public BuyersEntity() 
        {            
        }
        public string BuyerName { get; set; }
        public string OldBuyerName { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Postal { get; set; }
        public string Phone { get; set; }
        public string CellPhone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public decimal YTDPurchases { get; set; }
        public string YTDPurchasesFormatToCurrency { get; set; }
        public bool Inactive { get; set; }
        /// <summary>
        /// Updated and Since are non-nullable, so when they are never assigned they read as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Updated { get; set; }
        public DateTime Since { get; set; }
        public string Notes { get; set; }
        public Guid ID { get; set; }
        public string Country { get; set; }
        public string CountryCode { get; set; }
        public string Facebook { get; set; }
        public string LinkedIn { get; set; }
        public string Skype { get; set; }
        public byte[] Picture { get; set; }
    }
}
