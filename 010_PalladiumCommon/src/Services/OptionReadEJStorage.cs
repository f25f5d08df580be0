/*
 * EJ storage reading choices given as plain integer values, not characters.
 */
namespace Palladium.Common.Services
{
    public enum OptionReadEJStorage
    {
        Reading_to_PC = 12362, 
        Reading_to_PC_for_JSON = 22858
    }
}
