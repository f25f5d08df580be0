/*
 * Holds label data for one part as public fields rather than properties, so reflection over
 * properties will not see them; the strings start empty and StockQty starts null.
 */
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    public class PreLabelQtyEntity : BaseEntity
    {
        public string PartNumber = "";
        public string Description = "";
        public string SerialNumber = "";
        public string Unit = "";
        public int? StockQty;
        public bool IsInventorySerial = false;
    }
}
