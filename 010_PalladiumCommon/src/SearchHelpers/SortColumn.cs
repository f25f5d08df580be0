/*
 * Holds a column name and a Desc flag, which default to null and false.
 */
namespace Palladium.Common.SearchHelpers
{
    public class SortColumn
    {
        public string Column { get; set; }
        public bool Desc { get; set; }
    }
}
