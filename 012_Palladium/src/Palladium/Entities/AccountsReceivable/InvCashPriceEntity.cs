/*
 * Holds a part's cash price and a nullable flag, so null is a state distinct from false.
 */
namespace Palladium.Entities.AccountsReceivable
{
    public class InvCashPriceEntity : BaseEntity
    {
        public InvCashPriceEntity()
        {

        }
            
        public string PartNumber { get; set; }

        public bool? IsCashPriceing { get; set; }

        public decimal CashPrice { get; set; }
    }
}
