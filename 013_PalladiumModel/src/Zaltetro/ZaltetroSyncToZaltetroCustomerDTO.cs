/*
 * Holds a customer's social links, address, contact numbers, lead details and follow-up flags. It
 * also defines IntermediateCustomer, which pairs a CustomerForZaltetroDTO with a numeric country
 * id. Country is held here as an int, as are IntermediateCustomer.CountryId and CountriesDto.Id.
 */
using System;

namespace Palladium.Model.Zaltetro
{
    /// <summary>
    /// Customer record returned after syncing a customer to Zaltetro.
    /// </summary>
    public class CustomerSyncToZaltetroResponseDTO
    {
        public string LinkedIn { get; set; }
        public string Instagram { get; set; }
        public string Twitter { get; set; }
        public string FaceBook { get; set; }
        /// <summary>
        /// LastUpdatedDate is not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime LastUpdatedDate { get; set; }
        /// <summary>
        /// FullAddress sits beside the separate address lines, City, County and PostCode, and
        /// nothing here keeps them in step.
        /// </summary>
        public string FullAddress { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string City { get; set; }
        public string Email { get; set; }
        public Guid GroupId { get; set; }
        public string Name { get; set; }
        public string ClientName { get; set; }
        public string PostCode { get; set; }
        public string Website { get; set; }
        public string LeadSourceName { get; set; }
        public string LeadStatusName { get; set; }
        /// <summary>
        /// These ids are plain ints beside the matching name strings, so an unset id reads as 0
        /// whatever the name says.
        /// </summary>
        public int LeadSourceId { get; set; }
        public int LeadStatusId { get; set; }
        public string ClientDescription { get; set; }
        public string VatRegistration { get; set; }
        public string PrimaryContact { get; set; }
        public string BusinessType { get; set; }
        public string County { get; set; }
        public int Country { get; set; }
        /// <summary>
        /// Coordinates are nullable, so a customer without a location holds null rather than 0,0.
        /// </summary>
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        /// <summary>
        /// Each phone number is split into number, area code and country code, all held as strings.
        /// </summary>
        public string MobileNumber { get; set; }
        public string MobileAreaCode { get; set; }
        public string MobileCountryCode { get; set; }
        public string Telephone { get; set; }
        public string TelephoneAreaCode { get; set; }
        public string TelephoneCountryCode { get; set; }
        /// <summary>
        /// These flags enable Zaltetro follow-ups and reminders for the customer.
        /// </summary>
        public bool FollowUpEmails { get; set; }
        public bool FollowUpCalendarReminders { get; set; }
        public bool FollowUpOnRouteToJobs { get; set; }
        public bool FollowUpSMSCalendar { get; set; }
        public bool ActivateAssetServiceReminder { get; set; }
    }

    /// <summary>
    /// Customer stays null until assigned, and an unset CountryId reads as 0.
    /// </summary>
    public class IntermediateCustomer
    {
        public CustomerForZaltetroDTO Customer { get; set; }
        public int CountryId { get; set; }
    }
}
