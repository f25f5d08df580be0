/*
 * Pairs a document GUID with the list of dimension entries for its line profile; the list is null
 * until set.
 */
namespace MELRONIX.Application.DTOs.Requests.AccountsPayable.Processing;

public class LineDimensionProfileDto
{
    public Guid DocGUID { get; set; }

    public List<MELRONIX.Application.DTOs.Requests.Common.Shared.DimensionsDto> ProfileItems { get; set; }
}
