/*
 * Message kinds numbered 1 to 4, with Severe (4) placed after Information (3).
 */
namespace Palladium.Common.Enums
{
    public enum MessageType
    {
        Error = 1,

        Warning = 2,

        Information = 3,

        Severe = 4
    }
}
