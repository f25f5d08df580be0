/*
 * Three independent flags, IsAll, IsSelected and IsSearch, with no logic tying them.
 */
namespace Palladium.Entities
{
    public class SelectionControlEntity:BaseEntity
    {
        public bool IsAll { get; set; }

        public bool IsSelected { get; set; }

        public bool IsSearch { get; set; }

    }
}
