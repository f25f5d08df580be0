/*
 * A classification row with id, code, name and level as plain auto-properties.
 */
namespace Palladium.Entities.CommonEntity
{
    public class ZMBClassificationEntity : BaseEntity
    {
        #region "Declaration"

        #endregion

        #region "Properties"

        /// <summary>
        /// A long ID, zero until assigned.
        /// </summary>
        public long ID
        {
            get;
            set;
        }

        public string ItemClsCd
        {
            get;
            set;
        }

        public string ItemClsNm
        {
            get;
            set;
        }

        /// <summary>
        /// The level is an int and defaults to zero when unset.
        /// </summary>
        public int ItemClsLvl
        {
            get;
            set;
        }
        #endregion

        #region "Constructor"

        #endregion
    }
}
