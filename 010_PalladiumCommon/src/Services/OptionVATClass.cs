/*
 * VAT classes keyed by letters, running from VAT_Class_A at 65 to VAT_Class_E at 69.
 */
namespace Palladium.Common.Services
{
    public enum OptionVATClass
    {
        VAT_Class_A = 'A', 
        VAT_Class_B = 'B',
        VAT_Class_C = 'C',
        VAT_Class_D = 'D',
        VAT_Class_E = 'E'
    }
}
