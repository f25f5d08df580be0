/*
 * Plain row for one branch transfer order line, holding the document, dates, status, user,
 * delivery method, locations and costed quantity.
 */
namespace Palladium.Entities.Inventory
{
    using System;

    public class InvBranchTransferOrdersTab
    {
        public string Document { get; set; }

        public DateTime OrderDate { get; set; }

        public DateTime RequiredDate { get; set; }

        public string Comment { get; set; }

        public string Status { get; set; }

        public string UserName { get; set; }

        public string DeliveryMethod { get; set; }

        /// <summary>
        /// Nullable, so an order can carry no department.
        /// </summary>
        public int? Department { get; set; }

        public string FromLocation { get; set; }

        public string ToLocation { get; set; }

        public decimal Quantity { get; set; }

        public decimal UnitCost { get; set; }

        /// <summary>
        /// Amount is stored, not computed from Quantity and UnitCost.
        /// </summary>
        public decimal Amount { get; set; }
    }
}
