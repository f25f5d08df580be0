/*
 * Holds an inventory item's details and, separately, a selling price for a part number with the
 * time its row was updated.
 */
using System;

namespace Palladium.Model.Zaltetro
{
    public class InventoryItemDto
    {
        public string PartNumber { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal LastPPUnit { get; set; }
      
        public bool BuyOut { get; set; }
        public int Type { get; set; }
    }

    public class InventoryItemPriceDto
    {
        /// <summary>
        /// PartNumber is the one field both classes share.
        /// </summary>
        public string PartNumber { get; set; }
        public decimal Selling { get; set; }
        public DateTime RowUpdated { get; set; }
    }
}
