/*
 * Holds one part number with its status and error message strings.
 */
namespace Palladium.Entities.SoapAPI.AP
{
    public class SoapInventoryItemResult
    {
        public string PartNumber { get; set; }

        public string Status { get; set; }

        public string ErrorMessage { get; set; }
    }
}
