/*
 * Collects settings for serial-number handling: part, location, search text, inventory and
 * transaction types, and flags naming the kind of document involved, with pick ticket, job, bin
 * and accrual references. Only Location reports assignments through OnPropertyChanged. The flags
 * are independent, so several can be true together.
 */
namespace Palladium.Entities
{
    public class SerialNumbersSetEntity : BaseEntity
    {
        public SerialNumbersSetEntity()
        {

        }

        public int InventoryType { get; set; }

        public bool IsExpiryDate { get; set; }

        public string PartNumber { get; set; }

        private string _location;
        public string Location
        {
            get
            {
                return _location;
            }
            set
            {
                _location = value;
                base.OnPropertyChanged("Location");
            }
        }

        public string SearchText { get; set; }

        public bool IsManReversal { get; set; }

        public int TransactionType { get; set; }

        public bool IsPickTicket { get; set; }

        public bool IsSalesOrder { get; set; }

        public bool IsDimensions { get; set; }

        public string ManRevJobNumber { get; set; }

        public int WIPReturn { get; set; }

        public bool IsWIPReturn { get; set; }

        /// <summary>
        /// BinId and BinIds are both strings here, unlike the numeric bin ids in the serial-number
        /// entities. No format is defined for either, so any text is accepted.
        /// </summary>
        public string BinId { get; set; }

        public string PickTicketNumber { get; set; }

        public string BinIds { get; set; }

        public string PkTkDocID { get; set; }

        public int DAAccrualType { get; set; }

        public string DADocID { get; set; }

        public bool IsSalesInvoice { get; set; }

        public bool IsAdjusting { get; set; }
        public bool IsConvertingDA { get; set; }
    }
}
