/*
 * Carries the next transfer document ID as text together with its numeric counter.
 */
namespace Palladium.Entities.Inventory
{
  public  class InvTransferDocNumberEntity : BaseEntity
    {
        public string NextInvTrfDocId { get; set; }
        public long NextDocNumber { get; set; }

    }
}
