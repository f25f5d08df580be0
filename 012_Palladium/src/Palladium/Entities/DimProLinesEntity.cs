/*
 * Describes one line of a dimension profile, holding its code, description, default value and
 * read-only and visibility flags.
 */
namespace Palladium.Entities
{
    public class DimProLinesEntity : BaseEntity
    {
        public int LineNo { get; set; }
        public string DimProCode { get; set; }
        public string LineDesc { get; set; }
        public decimal DefaultValue { get; set; }
        public bool IsReadOnly { get; set; }
        public bool IsVisible { get; set; }

    }
}
