/*
 * Detail report line per salesperson: date, part and description, document and reference, journal
 * number, quantity, unit cost, total cost, unit and an Id string. TotalCost is stored and is not
 * computed from Qty and UnitCost here.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class SalesPersonsSalesDetailRptEntity
    {
        public string Name { get; set; }
        public DateTime Date { get; set; }
        public string PartNumber { get; set; }
        public string PartDesc { get; set; }
        public string DocNumber { get; set; }
        public string Reference { get; set; }
        public long Journal { get; set; }
        public decimal Qty { get; set; }
        public decimal UnitCost { get; set; }
        public decimal TotalCost { get; set; }
        public string Unit { get; set; }
        public string Id { get; set; }
    }
}
