/*
 * Holds one vendor number with its status and error message strings.
 */
namespace Palladium.Entities.SoapAPI.AP
{
    public class SoapVendorResult
    {
        public string Number { get; set; }

        public string Status { get; set; }

        public string ErrorMessage { get; set; }
    }
}
