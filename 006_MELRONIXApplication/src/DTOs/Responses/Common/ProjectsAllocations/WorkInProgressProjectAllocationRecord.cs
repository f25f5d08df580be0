/*
 * Links a document line, identified by document id, line number and a byte type, to a part number,
 * project number and stage, under a long row id.
 */
namespace MELRONIX.Application.DTOs.Responses.Common.ProjectsAllocations;

public sealed class WorkInProgressProjectAllocationRecord
{
    public long Id { get; set; }
    public byte Type { get; set; }
    public int LineNumber { get; set; }
    public string DocumentId { get; set; } = string.Empty;
    public string PartNumber { get; set; } = string.Empty;
    public string ProjectNumber { get; set; } = string.Empty;
    public string Stage { get; set; } = string.Empty;
}
