/*
 * Data for printing one item label, with serial and bin details.
 */
namespace Palladium.Entities.Inventory
{
    using System.Collections.Generic;

    public class InvLabelPrintingEntity
    {
        /// <summary>
        /// String properties start empty rather than null; the two lists stay null until assigned.
        /// </summary>
        public string PartNumber { get; set; } = "";

        public string Description { get; set; } = "";

        public string Location { get; set; } = "";

        public decimal Price { get; set; }

        public string ItemType { get; set; } = "";

        public string SerialLotNo { get; set; } = "";

        public decimal RecdStockQty { get; set; }

        /// <summary>
        /// A flag stored apart from SerialUserData; setting it does not create the list.
        /// </summary>
        public bool InventorySerial { get; set; }

        public string Bin { get; set; } = "";

        public string Unit { get; set; } = "";

        public List<SerialNumberEntity> SerialUserData { get; set; }

        public List<InvExtBinEntity> BinQty { get; set; }
    }
}
