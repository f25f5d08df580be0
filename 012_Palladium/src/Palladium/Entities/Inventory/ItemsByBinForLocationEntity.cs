/*
 * Groups the bin records for a location together with a total, bin code and bin description.
 */
using Palladium.Entities.AccountsReceivable;
using System.Collections.Generic;


namespace Palladium.Entities.Inventory
{
    public class ItemsByBinForLocationEntity : BaseEntity
    {
        public ItemsByBinForLocationEntity()
        {
            // Starts with an empty list so callers can add to it without a null check, though the
            // public setter can still replace it with null.
            InvBinExtEntitys = new List<InvBinExtEntity>();
        }
        public List<InvBinExtEntity> InvBinExtEntitys { get; set; }
        public decimal Total { get; set; }
        public string strBinCode { get; set; }
        public string strBinDesc { get; set; }
    }
}
