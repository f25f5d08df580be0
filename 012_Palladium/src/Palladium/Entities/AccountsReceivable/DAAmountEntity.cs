/*
 * Three decimal quantities and a price with no logic; DAQtyRemain and StockDAQtyRemain are stored
 * separately and are not derived here.
 */
namespace Palladium.Entities.AccountsReceivable
{
    public class DAAmountEntity
    {
        public decimal DAQty { get; set; }
        public decimal DAQtyRemain { get; set; }
        public decimal StockDAQtyRemain { get; set; }
        public decimal Price { get; set; }
    }
}
