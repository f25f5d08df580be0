/*
 * Authentication choices where each value is a digit's character code, so None ('0') is 48.
 */
namespace Palladium.Common.Services
{
    public enum OptionAuthenticationType
    {
        None = '0', 
        PAP = '1', 
        CHAP = '2',
        PAP_or_CHAP = '3'
    }
}
