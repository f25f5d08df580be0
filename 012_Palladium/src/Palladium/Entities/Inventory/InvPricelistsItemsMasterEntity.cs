/*
 * Holds a price level and markup setting for price-list items, tied to a base price ID and a
 * master ID. Its only constructor is private, so code outside the class cannot create it with new.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class InvPricelistsItemsMasterEntity:BaseEntity
    {
        private InvPricelistsItemsMasterEntity():base()
        {

        }
        public int Type { get; set; }
        public string PriceLevelType { get; set; }
        public string PriceLevel { get; set; }
        public decimal MarkupPrice { get; set; }
        public Guid uidPriceBasedID { get; set; }
        public int PricelistMasterId { get; set; }

    }
}
