/*
 * Plain record linking a tax name and an integer module to a purchase account and a sales account,
 * each kept as a number and a name; nothing here notifies or validates.
 */
#region


#endregion

namespace Palladium.Entities
{
    public class TaxDefEntity : BaseEntity
    {
        public string TaxName { get; set; }
        public int Module { get; set; }
        public string PurchaseAccountNo { get; set; }
        public string PurchaseAccountName { get; set; }
        public string SalesAccountNo { get; set; }
        public string SalesAccountName { get; set; }
        public TaxDefEntity()
        {
        }
    }
}
