/*
 * Records a trade discount matrix entry by TrackID, MatrixID and MatrixType, with user, time, type
 * and two From/To pairs for discount and value.
 */
using System;

namespace Palladium.Entities
{
   public class TradeDiscTrackingEntity
    {
        public long TrackID { get; set; }

        public string MatrixType { get; set; }

        public DateTime UpdatedDate { get; set; }

        public string UserName { get; set; }

        public int Type { get; set; }

        public decimal DiscValueFrom { get; set; }

        public decimal DiscValueTo { get; set; }

        public decimal ValueFrom { get; set; }

        public decimal ValueTo { get; set; }

        public Guid MatrixID { get; set; }
    }
}
