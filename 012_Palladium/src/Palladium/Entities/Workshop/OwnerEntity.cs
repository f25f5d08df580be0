/*
 * Holds an owner's address, contact, tax registration and status data as plain properties outside
 * BaseEntity, so setting them gives no notification. An owner built without dates reads
 * DateTime.MinValue for DateCreated and DateUpdated.
 */
using System;
namespace Palladium.Entities.Workshop
{
    public class OwnerEntity
    {
        public string OwnerName { get; set; }
        public string OwnerDesc { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string Suburb { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Postal { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string VatRegNo { get; set; }
        public bool Inactive { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateUpdated { get; set; }
    }
}
