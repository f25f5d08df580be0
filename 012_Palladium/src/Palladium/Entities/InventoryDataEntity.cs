/*
 * Plain set of inventory values for one part: price list, location or from/to locations,
 * transaction type, unit, date, user name, a mode flag and two int calculation settings, all
 * auto-properties.
 */
using System;

namespace Palladium.Entities
{
    public class InventoryDataEntity : BaseEntity
    {
        public InventoryDataEntity()
        {
        }
        public string Part { get; set; }
        public string PriceList { get; set; }
        public int CalcInvLevel { get; set; }
        public int CalcLPP { get; set; }
        public string InvLocation { get; set; }
        public string UserName { get; set; }
        public bool IsBPToolsMode { get; set; }

        public string LocNameFrom { get; set; }
        public string LocNameTo { get; set; }
        public string TransactionType { get; set; }
        public string Unit { get; set; }
        public DateTime Date { get; set; }

    }
}
