/*
 * Carries a single selected segment id on a BaseEntity.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class GLSegmentSetupHelperEntity:BaseEntity
    {
        public int selectedSegmentId { get; set; }
    }
}
