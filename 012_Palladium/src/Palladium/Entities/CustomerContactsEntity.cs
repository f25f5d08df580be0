namespace Palladium.Entities
{
    /// <summary>
    /// Customer contact record, shaped like VendorContactsEntity; JobTitle holds the job title text
    /// sent to the save procedure and JobTitleName the text the import sends.
    /// </summary>
    public class CustomerContactsEntity : BaseEntity
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public string CustomerName { get; set; }
        public string JobTitle { get; set; }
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
    }
}
