/*
 * Links a part number to a customer's item code and description under a long ID. Each public
 * property stores into a public auto-property whose name starts with an underscore, then calls
 * OnPropertyChanged with its own name.
 */
namespace Palladium.Entities
{
    public class InvCustomerEntity : BaseEntity
    {
        /// <summary>
        /// Writing these underscore properties directly changes the value without the
        /// OnPropertyChanged call the matching public property makes.
        /// </summary>
        public string _partNumber { get; set; }
        public string _custName { get; set; }

        public long _ID { get; set; }

        public string _itemCode { get; set; }

        public string _itemDesc { get; set; }

        public string _desc { get; set; }

        public string PartNumber { get { return _partNumber; } set { _partNumber = value; OnPropertyChanged("PartNumber"); } }
        public string CustName { get { return _custName; } set { _custName = value; OnPropertyChanged("CustName"); } }
        public long ID { get { return _ID; } set { _ID = value; OnPropertyChanged("ID"); } }
        public string ItemCode { get { return _itemCode; } set { _itemCode = value; OnPropertyChanged("ItemCode"); } }
        public string ItemDesc { get { return _itemDesc; } set { _itemDesc = value; OnPropertyChanged("ItemDesc"); } }
        public string Desc { get { return _desc; } set { _desc = value; OnPropertyChanged("Desc"); } }
    }
}
