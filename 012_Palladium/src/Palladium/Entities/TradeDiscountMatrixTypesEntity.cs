/*
 * A matrix type header with optional start and finish dates. Null means no date was set, and no
 * order between the two dates is enforced.
 */
using System;

namespace Palladium.Entities
{
    public class TradeDiscountMatrixTypesEntity
    {
        public Guid MatrixID { get; set; }

        public string MatrixType { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? FinishDate { get; set; }

        public bool Inactive { get; set; }

    }
}
