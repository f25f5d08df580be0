/*
 * Plain record of a part number with its description, account string and two flags, IsInactive and
 * IsExclCommission, both false until set.
 */
namespace Palladium.Entities
{
    public class InvJournalCodesEntity : BaseEntity
    {
        #region Constructor

        public InvJournalCodesEntity()
        {

        }

        #endregion Constructor

        #region Properties

        public string PartNumber { get; set; }
        public string Description { get; set; }
        public string Account { get; set; }
        public bool IsInactive { get; set; }
        public bool IsExclCommission { get; set; }
        #endregion Properties
    }
}
