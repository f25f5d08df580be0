/*
 * One numbered line of a dimension profile, tied to its header only through the shared DimProCode
 * string, with a decimal default and visibility and read-only flags.
 */
using System;

namespace Palladium.Entities
{
    public class InvDimensionLineEntity : BaseEntity
    {
        public int LineNumber { get; set; }
        public String DimProCode { get; set; }
        public String LineDesc { get; set; }
        public decimal DefaultValue { get; set; }
        public Boolean IsReadOnly { get; set; }
        public Boolean IsVisible { get; set; }
    }

}
