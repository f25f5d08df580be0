/*
 * Holds one customer row of a paged picker search as plain settable properties with no logic:
 * contact and address strings, twelve generic Field slots, the paging totals and two availability
 * flags.
 */
namespace Palladium.Entities
{
    /// <summary>
    /// One row of a paged customer search result (the customer form of VendorAdvSearchPickerCustomEntity).
    /// </summary>
    public class CustomerAdvSearchPickerCustomEntity
    {
        public string CustomerName { get; set; }
        public string CustomerDescription { get; set; }
        public string CustomerEmail { get; set; }
        public string Contact { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Postal { get; set; }
        public string Phone { get; set; }
        public string CellPhone { get; set; }
        public string Fax { get; set; }
        public string Currency { get; set; }
        public string Country { get; set; }
        public string Term { get; set; }
        public string TenderType { get; set; }
        /// <summary>
        /// Field1 to Field12 are untyped string slots; the class gives them no meaning or format,
        /// so what each holds is decided by whatever fills the row.
        /// </summary>
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public string Field7 { get; set; }
        public string Field8 { get; set; }
        public string Field9 { get; set; }
        public string Field10 { get; set; }
        public string Field11 { get; set; }
        public string Field12 { get; set; }
        /// <summary>
        /// The paging totals sit on every row rather than on a wrapper, so each row of one result
        /// carries its own copy.
        /// </summary>
        public int TotalRows { get; set; }
        public int TotalPages { get; set; }
        public bool IsEmailAvailable { get; set; }
        public bool IsPhoneAvailable { get; set; }
    }
}
