/*
 * Describes one EDI sales order header: its id, document, order and required dates, user,
 * customer, reference, customer and store GLNs, and total. The three status flags are independent
 * and false by default, and the non-nullable dates read as DateTime.MinValue until set.
 */
using System;

namespace Palladium.Entities
{
    public class SalesOrderEDIOrdersEntity : BaseEntity
    {
        public long ID { get; set; }

        public string Document { get; set; }

        public DateTime Date { get; set; }

        public DateTime Required { get; set; }

        public string UserName { get; set; }

        public string CustName { get; set; }

        public string CustDesc { get; set; }

        public string Reference { get; set; }

        public string CustomerGLN { get; set; }

        public string StoreGLN { get; set; }

        public decimal OrderTotal { get; set; }

        public bool UTrans { get; set; }

        public bool Cleared { get; set; }

        public bool UTransSent { get; set; }
    }
}
