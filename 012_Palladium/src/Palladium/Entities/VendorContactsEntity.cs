/*
 * Holds one contact person for a vendor: a name, a job title as both a numeric key and a display
 * name, communication details, address parts, notes, social handles and a picture. All members are
 * plain auto-properties that raise no notification.
 */
namespace Palladium.Entities
{
    public class VendorContactsEntity : BaseEntity
    {
        public VendorContactsEntity() { }

        public long ID { get; set; }
        public string Name { get; set; }
        public string VendorName { get; set; }
        public long JobTitle { get; set; }
        public string JobTitleName { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
        public string Fax { get; set; }
        public string CellPhone { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Postal { get; set; }
        public string Notes { get; set; }
        public string Facebook { get; set; }
        public string LinkedIn { get; set; }
        public string Skype { get; set; }
        public byte[] Picture { get; set; }
        public bool IsEdit { get; set; }
        /// <summary>
        /// Address is stored on its own; it is not built here from Street1 to Postal.
        /// </summary>
        public string Address { get; set; }
    }
}
