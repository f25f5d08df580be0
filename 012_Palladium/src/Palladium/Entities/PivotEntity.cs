/*
 * Holds one Item and Information pair of strings.
 */
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    public class PivotEntity : BaseEntity
    {

        public string Item { get; set; }
        public string Information { get; set; }
    }
}
