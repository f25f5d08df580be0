/*
 * Plain record of one manufacturing bill-of-materials entry: identifier, description, location,
 * revision date and quantity.
 */
namespace Palladium.Entities.Inventory
{
    using System;

    public class InvBOMManufacturingInfo
    {
        public long ManBOMID { get; set; }

        public string Desciption { get; set; }

        public string Location { get; set; }

        public DateTime RevDate { get; set; }

        public decimal Qty { get; set; }
    }
}
