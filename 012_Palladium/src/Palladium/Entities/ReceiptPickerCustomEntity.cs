/*
 * Holds a receipt picker's chosen customer, GL number, and start and end dates.
 */
using System;

namespace Palladium.Entities
{
    public class ReceiptPickerCustomEntity : BaseEntity
    {
        public string PickedCustomer { get; set; }
        public string GLNumber { get; set; }
        public DateTime PickerStartDate { get; set; }
        public DateTime PickerEndDate { get; set; }
    }
}
