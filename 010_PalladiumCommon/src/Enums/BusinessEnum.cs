/*
 * Nests one enum of payment, receipt and general-ledger kinds; GL is 2.
 */
namespace Palladium.Common.Enums
{
    public class BusinessEnum
    {
        public enum businessEnum
        {
            Payment = 0,
            Receipt = 1,
            GL
        }
    }

}
