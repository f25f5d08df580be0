/*
 * Plain record that holds an imported price, discount and total side by side with a system price
 * and total, plus dates, customer, store and item details. No property notifies changes or
 * computes a value, and this class does not compare the imported figures with the system ones.
 */
#region

using System;

#endregion

namespace Palladium.Entities
{
    public class SOZenvafenEntity : BaseEntity
    {
        public long PONumber { get; set; }
        /// <summary>
        /// DateTime is a value type, so both dates read as DateTime.MinValue until they are set.
        /// </summary>
        public DateTime TransactionDate { get; set; }
        public DateTime DeliveryDate { get; set; }
        public string CustomerName { get; set; }
        public string StoreNumber { get; set; }
        public string StoreDescription { get; set; }
        public string ItemDescription { get; set; }
        public double Quantity { get; set; }
        public string ItemBarcode { get; set; }
        public double ImportPrice { get; set; }
        public double ImportDiscount { get; set; }
        public double ImportTotal { get; set; }
        public double SystemPrice { get; set; }
        public double SystemTotal { get; set; }
        public string EDI { get; set; }
        public string CustomerGLN { get; set; }
        public string LocationName { get; set; }
        public string EDISwitch { get; set; }

        public SOZenvafenEntity()
        {
        }
    }
}
