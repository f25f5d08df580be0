/*
 * Carries category settings, three account-set strings and a list of InvCatSecCustomEntity rows,
 * with no logic; the list stays null until assigned.
 */
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class InvCategorySaveEntity : BaseEntity
    {
        #region Constructor

        public InvCategorySaveEntity()
        {

        }

        #endregion Constructor

        #region Properties

        public bool IsEdit { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
        public bool InActive { get; set; }
        public decimal MinMarginPerc { get; set; }
        public bool IsUseMargin { get; set; }
        public int AlertOnMinMarginPerc { get; set; }
        /// <summary>
        /// OldName is independent of IsEdit, and nothing here requires it to be set when IsEdit is
        /// true.
        /// </summary>
        public string OldName { get; set; }
        public List<InvCatSecCustomEntity> InvCatSecCustomList { get; set; }
        public string AccSetInv { get; set; }
        public string AccSetSvc { get; set; }
        public string AccSetBo { get; set; }

        #endregion Properties
    }
}
