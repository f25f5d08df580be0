/*
 * Holds one cell of a dimension grid, keyed by LineNo and ColNo, with its decimal value, column
 * heading, visibility and edit flags, and owning DocumentID.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Entities
{
    public class DimensionsEntity : BaseEntity
    {
        public int LineNo { get; set; }
        public int ColNo { get; set; }
        public decimal Value { get; set; }
        public string ColHeading { get; set; }
        public bool Visible { get; set; }
        public bool AllowEditing { get; set; }
        public string DocumentID { get; set; }
    }
}
