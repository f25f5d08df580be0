using System;


namespace Palladium.Entities.Inventory
{
    /// <summary>
    /// Lot numbering settings together with the next number. An int caps NextLotNumber at
    /// 2,147,483,647.
    /// </summary>
    public class LatestNextLotNumberEntity
    {
        //Lot Number Format codes.
        public int Format { get; set; }
   
        //Type
        public int Type { get; set; }

        //IsAutoCreateLotNumber
        public bool IsAutoCreateLotNumber { get; set; }

        //Next Lotnumber 
        public int NextLotNumber { get; set; }
    }
}
