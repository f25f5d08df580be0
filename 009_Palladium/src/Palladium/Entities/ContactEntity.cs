namespace Palladium.Entities
{
    /// <summary>
    /// One customer or vendor contact of the contacts list.
    /// </summary>
    public class ContactEntity
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public string JobTitleName { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
        public string CellPhone { get; set; }
        public string Fax { get; set; }
    }
}
