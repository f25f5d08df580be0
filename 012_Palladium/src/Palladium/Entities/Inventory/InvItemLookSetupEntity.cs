/*
 * Two single-field records, one holding segment names and one holding a number mask name.
 */
namespace Palladium.Entities.Inventory
{
    public class InvItemLookSetupEntity : BaseEntity
    {
        public string SegmentNames { get; set; }
    }


    public class InvNumberMaskNameEntity : BaseEntity
    {
        public string NumberMaskName { get; set; }
    }
   
}
