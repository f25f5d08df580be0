/*
 * Shapes one customer into a sync request body, reading from an IntermediateCustomer. The
 * customer's details come from its Customer member and the numeric country from its CountryId. The
 * constructor does all the work: copied strings mostly get an empty or "Unknown" fallback, and
 * fields with no source are set to empty strings, null or false.
 */
namespace Palladium.Model.Zaltetro
{
    public class CustomerSyncToZaltetroRequestDTO
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string ClientDescription { get; set; }
        public string VATRegistration { get; set; }
        public string Email { get; set; }
        public string PrimaryContact { get; set; }
        public string BusinessType { get; set; }
        public int? LeadSourceId { get; set; }
        public int? LeadStatusId { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string City { get; set; }
        public string County { get; set; }
        public string Postcode { get; set; }
        public int Country { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public string MobileNumber { get; set; }
        public string MobileAreaCode { get; set; }
        public string MobileCountryCode { get; set; }
        public string Telephone { get; set; }
        public string TelephoneAreaCode { get; set; }
        public string TelephoneCountryCode { get; set; }
        public string Website { get; set; }
        public string LinkedIn { get; set; }
        public string Instagram { get; set; }
        public string Twitter { get; set; }
        public string FaceBook { get; set; }
        public bool FollowUpEmails { get; set; }
        public bool FollowUpCalendarReminders { get; set; }
        public bool FollowUpOnRouteToJobs { get; set; }
        public bool FollowUpSMSCalendar { get; set; }
        public bool ActivateAssetServiceReminder { get; set; }

        /// <summary>
        /// Needs both intermediateCustomer and its Customer to be non-null; if either is null, the
        /// first read throws NullReferenceException.
        /// </summary>
        public CustomerSyncToZaltetroRequestDTO(IntermediateCustomer intermediateCustomer)
        {
            // Falls back to "Unknown" only when the name is null; an empty or whitespace name
            // passes through as is.
            string clientName = intermediateCustomer.Customer.Name ?? "Unknown";
            string addressLine1 = intermediateCustomer.Customer.AddressLine1;
            // When the street line is null, empty or whitespace, the client name is used instead;
            // with a null name and no street, AddressLine1 therefore becomes "Unknown".
            if (string.IsNullOrWhiteSpace(addressLine1))
            {
                addressLine1 = clientName;
            }

            Name = clientName;
            ClientDescription = intermediateCustomer.Customer.Description ?? "";
            // VATRegistration and Email have no fallback and stay null when the source is null,
            // unlike most other copied strings.
            VATRegistration = intermediateCustomer.Customer.VATRegistration;
            Email = intermediateCustomer.Customer.Email;
            PrimaryContact = intermediateCustomer.Customer.Contact ?? "";
            // These fields have no source in the customer data, so they get fixed empty or null
            // values.
            BusinessType = "";
            LeadSourceId = null;
            LeadStatusId = null;

            AddressLine1 = addressLine1;
            AddressLine2 = intermediateCustomer.Customer.AddressLine2 ?? "";
            AddressLine3 = "";
            AddressLine4 = "";
            
            // City and Postcode default to "Unknown" when null, but County defaults to an empty
            // string.
            City = intermediateCustomer.Customer.City ?? "Unknown";
            County = intermediateCustomer.Customer.Province ?? "";
            Postcode = intermediateCustomer.Customer.PostalCode ?? "Unknown";
            // Country is the numeric id carried on the IntermediateCustomer, not the customer's
            // Country or CountryCode text.
            Country = intermediateCustomer.CountryId;
            
            Latitude = null;
            Longitude = null;
            
            // Numbers are passed whole; the area-code and country-code parts are left empty
            // instead of being split out of the number.
            MobileNumber = intermediateCustomer.Customer.MobileNumber ?? "";
            MobileAreaCode = "";
            MobileCountryCode = "";
            
            Telephone = intermediateCustomer.Customer.Telephone ?? "";
            TelephoneAreaCode = "";
            TelephoneCountryCode = "";
            
            Website = intermediateCustomer.Customer.Website ?? "";
            LinkedIn = intermediateCustomer.Customer.Linkedin ?? "";
            Instagram = "";
            Twitter = "";
            FaceBook = intermediateCustomer.Customer.Facebook ?? "";
            
            // Every follow-up and reminder option is switched off for each customer built this
            // way.
            FollowUpEmails = false;
            FollowUpCalendarReminders = false;
            FollowUpOnRouteToJobs = false;
            FollowUpSMSCalendar = false;
            ActivateAssetServiceReminder = false;
        }
    }
}
