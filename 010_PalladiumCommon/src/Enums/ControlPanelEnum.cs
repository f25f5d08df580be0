/*
 * Declares an empty ControlPanelEnum class with no members or nested enums.
 */
namespace Palladium.Common.Enums
{
    public class ControlPanelEnum
    {
    }
}
