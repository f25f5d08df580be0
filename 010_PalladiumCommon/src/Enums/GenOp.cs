/*
 * Names four hash algorithms, MD5 through SHA512, numbered 0 to 3 in listing order.
 */
namespace Palladium.Common.Enums
{
    public enum GenOp
    {
        ghdoMD5,
        ghdoSHA160,
        ghdoSHA384,
        ghdoSHA512
    }
}
