/*
 * Pairs a customer name with the start date of its current year.
 */
using System;

namespace Palladium.Entities
{
    public class CustUpdateForReceiptEntity : BaseEntity
    {
        public string CustName { get; set; }
        public DateTime CurrentYearBegan { get; set; }
    }
}
