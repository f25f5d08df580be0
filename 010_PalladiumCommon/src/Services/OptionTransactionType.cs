/*
 * Transaction type keyed by lowercase letters, so Status ('s') stores 115.
 */
namespace Palladium.Common.Services
{
    public enum OptionTransactionType
    {
        Error_Code = 'c', 
        Error_Message = 'm',
        Exception_Message = 'e',
        Status = 's'
    }
}
