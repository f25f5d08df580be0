/*
 * Credit note reason with code, description and an inactive flag, alongside a second ID, code and
 * description for authorisation reasons.
 */
namespace Palladium.Entities.CommonEntity
{
    public class CreditNoteReasonEntity
    {
        public long lngID { get; set; }
        public string strCNReasonCode { get; set; }
        public string strCNReasonDesc { get; set; }
        public bool bitInactive { get; set; }
        public long ID { get; set; }
        public string AuthReasonCode { get; set; }
        public string AuthReasonDesc { get; set; }
    }
}
