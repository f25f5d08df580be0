/*
 * Records one change to a matrix type: start, finish and update dates, the user, an int type,
 * discount and value ranges, the matrix Guid, and a code with description.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class MatrixTypeChangeEntity : BaseEntity
    {
        #region Public Properties

        public long TrackID { get; set; }
        public string MatrixType { get; set; }
        public string strDesc { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        public DateTime UpdatedDate { get; set; }
        public string UserName { get; set; }
        public int Type { get; set; }
        /// <summary>
        /// Each From and To pair is set independently; nothing here checks that From is not above
        /// To.
        /// </summary>
        public decimal DiscValueFrom { get; set; }
        public decimal DiscValueTo { get; set; }
        public decimal ValueFrom { get; set; }
        public decimal ValueTo { get; set; }
        public Guid MatrixID { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }

        #endregion

        #region Constructors

        public MatrixTypeChangeEntity()
        {

        }

        #endregion
    }
}
