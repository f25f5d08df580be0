namespace Palladium.Entities
{
    public class TreeViewEntity
    {
    }
}
