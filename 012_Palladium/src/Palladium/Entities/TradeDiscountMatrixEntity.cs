/*
 * Combines a discount matrix header (ID, type, description, flags) with its type details, detail
 * lines and tracking entries. It also carries grid-row fields for one part's dates, value range
 * and DescPerc. The empty constructor creates no lists, so MatrixTypesDT and Tracking start null.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class TradeDiscountMatrixEntity : BaseEntity
    {

        #region Propeties
        public TradeDiscountMatrixEntity()
        {

        }

        public Guid ID { get; set; }

        public string MatrixType { get; set; }

        /// <summary>
        /// Kept separate from MatrixType; nothing here fills it.
        /// </summary>
        public string OldMatrixType { get; set; }

        public string Description { get; set; }

        public bool Inactive { get; set; }

        public bool ApplyDisc { get; set; }

        public TradeDiscountMatrixTypesEntity TradeDiscountMatrixTypes { get; set; }

        public List<TradeDiscountMatrixTypeDTEntity> MatrixTypesDT { get; set; }

        public List<TradeDiscTrackingEntity> Tracking { get; set; }

        #endregion Properties

        #region Grid Properties
        public Guid MatrixID { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime FinishDate { get; set; }

        public string PartNumber { get; set; }

        public decimal ValueFrom { get; set; }

        public decimal ValueTo { get; set; }

        public decimal DescPerc { get; set; }


        #endregion
    }
}
