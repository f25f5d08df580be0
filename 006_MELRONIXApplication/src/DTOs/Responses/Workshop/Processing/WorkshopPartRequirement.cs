/*
 * Pairs a part number, empty by default, with the decimal quantity required of it.
 */
namespace MELRONIX.Application.DTOs.Responses.Workshop.Processing
{
    public sealed class WorkshopPartRequirement
    {
        public string PartNumber { get; set; } = string.Empty;
        public decimal RequiredQuantity { get; set; }
    }
}
