/*
 * Records the quantity of one WIP document line held in one bin, which is identified by a numeric
 * BinID.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
    /// <summary>
    /// Inventory Work In Progress(Manufacturing)
    /// </summary>
    public class ManWIPCompInvBinEntity : BaseEntity
    {
        public string WIPDocID { get; set; }
        public int LineNo { get; set; }
        public long BinID { get; set; }
        public decimal Qty { get; set; }
    }
}
