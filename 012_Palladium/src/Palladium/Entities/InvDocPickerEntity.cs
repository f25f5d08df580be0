/*
 * Row for an inventory document picker: number, date, journal id, total, part and requested
 * quantity, plus extra customer, employee, comment and from/to location columns.
 */
using System;
using System.Data.Common;

namespace Palladium.Entities
{
    public class InvDocPickerEntity : BaseEntity
    {
        public InvDocPickerEntity()
        {

        }
        public string DocumentNumber { get; set; }
        public DateTime InvDate { get; set; }
        public long JournalID { get; set; }
        public decimal Total { get; set; }
        public string PartNumber { get; set; }
        public decimal ReqQty { get; set; }
        public int ImageIndex { get; set; }
        //Extra Added Columns For Issue&Receipts,Transfers
        public string Customer { get; set; }
        public string Employee { get; set; }
        public string Comment { get; set; }
        public string FromLocation { get; set; }
        public string ToLocation { get; set; }
    }
}
