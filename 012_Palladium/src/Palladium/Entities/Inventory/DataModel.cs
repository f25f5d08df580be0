/*
 * Holds a fixed table of discount values keyed by an inventory category and a customer category.
 * The static Source property builds the whole table on request: six inventory categories, each
 * paired once with RETAIL and once with WHOLESALE.
 */
using System.Collections.Generic;

namespace Palladium.Entities.Inventory
{
    public class DataModel
    {
        /// <summary>
        /// Leaves both categories null and DiscountValue at zero until they are set.
        /// </summary>
        public DataModel() { }
        public string CustomerCat { get; set; }

        public string InventoryCat { get; set; }

        public decimal DiscountValue { get; set; }

        /// <summary>
        /// Takes the inventory category first and the customer category second, so new
        /// DataModel("TOOLS", "RETAIL", 100) sets InventoryCat to TOOLS, CustomerCat to RETAIL and
        /// DiscountValue to 100.
        /// </summary>
        public DataModel(string invCat, string custCat, decimal value)
        {
            InventoryCat = invCat;
            CustomerCat = custCat;
            DiscountValue = value;
        }

        public static List<DataModel> Source
        {
            // Builds a new list on every read, so changes a caller makes to one returned list are
            // not seen by the next caller.
            get => new List<DataModel>
            {
                new DataModel("DEFAULT", "RETAIL", 100),
                new DataModel("DEFAULT", "WHOLESALE", 2),
                new DataModel("DIY&DECOR", "RETAIL", 100),
                new DataModel("DIY&DECOR", "WHOLESALE", 0),
                new DataModel("ELECTRICAL", "RETAIL", 7),
                new DataModel("ELECTRICAL", "WHOLESALE", 0),
                new DataModel("HW/FASTENERS", "RETAIL", 6),
                new DataModel("HW/FASTENERS", "WHOLESALE", 0),
                new DataModel("OUTDOOR", "RETAIL", 5),
                new DataModel("OUTDOOR", "WHOLESALE", 0),
                new DataModel("TOOLS", "RETAIL", 100),
                new DataModel("TOOLS", "WHOLESALE", 0)
            };
        }
    }
}
