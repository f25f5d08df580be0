/*
 * Holds a credit note reason code with its long ID, description and an inactive flag as plain
 * auto-properties that make no OnPropertyChanged call.
 */
namespace Palladium.Entities 
{
    public class CreditNoteReasonCodesEntity : BaseEntity 
    {
        #region Constructor Declaration
        public CreditNoteReasonCodesEntity()
        {
        }
        #endregion

        #region Property Declaration
        public long ID { get; set; }
        public string CNReasonCode { get; set; }
        public string CNReasonDesc { get; set; }
        public bool Inactive { get; set; }
        #endregion
    }
}
