/*
 * Represents one invoice line offered for shipping: customer, invoice ID, ship-to, line number,
 * part, description, ordered quantity, quantity to ship and route.
 */
namespace Palladium.Entities
{
    public class ShipmentPickEntity : BaseEntity
    {
        public ShipmentPickEntity() { }
        public string CustomerName { get; set; }
        public string InvoiceID { get; set; }
        public string ShipTo { get; set; }
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string PartDescription { get; set; }
        public decimal Quantity { get; set; }
        /// <summary>
        /// QuantityToShip is not bounded by Quantity in this class.
        /// </summary>
        public decimal QuantityToShip { get; set;}
        private bool _isSelect;
        /// <summary>
        /// IsSelected is backed by _isSelect, which starts false, and it notifies on every
        /// assignment.
        /// </summary>
        public bool IsSelected { get { return _isSelect; } set { _isSelect = value; OnPropertyChanged("IsSelected"); } }
        public string Route { get; set; }
    }
}
