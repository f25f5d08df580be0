namespace Palladium.Entities
{
    /// <summary>
    /// A row handed on from a conversion/picker procedure; the code reads none of its columns.
    /// </summary>
    public class OpenItemEntity
    {
    }
}
