/*
 * Holds one disposal method code and description. Inactive reads true only when the nullable
 * bitInactive is true, so null reads as false.
 */
namespace Palladium.Entities
{
    public class DisposalMethod : BaseEntity
    {
        private bool _inactive;

        public long? lngID { get; set; }
        public string strCode { get; set; }
        public string strDescription { get; set; }
        public bool? bitInactive { get; set; }
        public bool Inactive { get { return bitInactive == true; } }
      
      
    }
}
