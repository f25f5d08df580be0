/*
 * Row for an inventory picker's sales cycle list, holding number, description, quantity, price and
 * unit, plus a cycle name and visibility flag.
 */
namespace Palladium.Entities
{
    public class InventoryPickerSalesCyclesEntity : BaseEntity
    {
        public InventoryPickerSalesCyclesEntity()
        {
        }
        /// <summary>
        /// Fills only five values; CycName stays null and IsVisible stays false.
        /// </summary>
        public InventoryPickerSalesCyclesEntity(string number, string description, decimal qty, decimal price, string unit)
        {
            Number = number;
            Description = description;
            Qty = qty;
            Price = price;
            Unit = unit;
        }

        public string CycName { get; set; }
        public string Number { get; set; }
        public string Description { get; set; }
        public decimal Qty { get; set; }
        public decimal Price { get; set; }
        public bool IsVisible { get; set; }

        public string Unit { get; set; }

    }
}
