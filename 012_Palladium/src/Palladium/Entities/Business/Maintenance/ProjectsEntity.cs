/*
 * Declares an internal class with no members and no listed base type.
 */
using NorreLio.Obberen.Common.Settings;

namespace Palladium.Entities.Business.Maintenance
{
    class ProjectsEntity
    {
    }
}
