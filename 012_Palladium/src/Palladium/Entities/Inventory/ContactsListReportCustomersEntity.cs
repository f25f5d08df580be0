/*
 * Flat record of one contact: name, customer, job title, phone, fax, cell and address strings, and
 * a picture.
 */
namespace Palladium.Entities.Inventory
{
    public class ContactsListReportCustomersEntity
    {
        #region Contract
        public string StrName { get; set; }
        public string StrCustName { get; set; }
        public string StrJobTitle { get; set; }
        public string StrEmail { get; set; }
        public string StrTel { get; set; }
        public string StrFax { get; set; }
        public string StrCell { get; set; }
        public string StrStreet1 { get; set; }
        public string StrStreet2 { get; set; }
        public string StrCity { get; set; }
        public string StrProvince { get; set; }
        public string StrPostal { get; set; }
        /// <summary>
        /// Raw bytes with no format check here; a reference type, so it stays null until set.
        /// </summary>
        public byte[] ImgPicture { get; set; }
        #endregion
    }
}
