/*
 * LAN flag set through char casts, which store the integers 48 and 49.
 */
namespace Palladium.Common.Services
{
    public enum OptionLAN
    {
        No = (char)48,
        Yes = (char)49,
    }
}
