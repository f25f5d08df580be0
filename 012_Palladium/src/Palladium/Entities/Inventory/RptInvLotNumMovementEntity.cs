/*
 * Holds a code, its description and a byte type for the lot number movement report.
 */
using System;


namespace Palladium.Entities.Inventory
{
    public class RptInvLotNumMovementEntity
    {
       
        public string Code { get; set; }
        public string Description { get; set; }
        public byte Type { get; set; }
       
    }
}
