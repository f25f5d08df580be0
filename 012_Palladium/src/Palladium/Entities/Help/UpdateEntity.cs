/*
 * Declares an empty class with no members.
 */
namespace Palladium.Entities.Help
{
    public class UpdateEntity
    {

    }
}
