
namespace Palladium.Entities.Inventory
{
    public class RptInvQtyListReportEntity : BaseEntity
    {
        public string strPartNumber { get; set; }
        public string strDesc { get; set; }
        public string strLocName { get; set; }
        public decimal decSumOnHand { get; set; }
        /// <summary>
        /// intReorderQty is an int, while every other quantity on this row is a decimal.
        /// </summary>
        public int intReorderQty { get; set; }
        public decimal decSumOnOrder { get; set; }
        public decimal decSumAlloc { get; set; }
        /// <summary>
        /// ToOrder and decToOrder are separate properties, so setting one leaves the other
        /// unchanged.
        /// </summary>
        public decimal ToOrder { get; set; }
        public string strVendName { get; set; }
        public string strVendDesc { get; set; }

        public string OrderbyCol { get; set; }
        public decimal decSumManuf { get; set; }
        public decimal MaxLevel { get; set; }
        public decimal MinQty { get; set; }

        /// <summary>
        /// Economic and minimum order quantities, MinimumLevel and MaxLevel are stored as supplied;
        /// nothing here computes ToOrder from them.
        /// </summary>
        public decimal EconomicOrderQty { get; set; }

        public decimal MinimumOrderQuantity { get; set; }
        public decimal MinimumLevel { get; set; }
        public decimal decToOrder { get; set; }
        public decimal TransferOrder { get; set; }
        public decimal GoodsInTransit { get; set; }

    }
}
