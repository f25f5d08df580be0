
/*
 * Pairs a cleared flag with an integer POQtyDifference; both are plain auto-properties.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class POQtyAfterGRVEntity : BaseEntity
    {
        public bool IsCleared { get; set; }
        public int POQtyDifference { get; set; }
  
    }
}
