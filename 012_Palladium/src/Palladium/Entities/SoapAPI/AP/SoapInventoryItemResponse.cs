/*
 * Holds Success and Total counts with a per-item result list that stays null until assigned.
 */
using System.Collections.Generic;

namespace Palladium.Entities.SoapAPI.AP
{
    public class SoapInventoryItemResponse: BaseEntity
    {
        public int Success { get; set; }

        public int Total { get; set; }

        public List<SoapInventoryItemResult> InventoryItems { get; set; }
    }
}
