using System;

namespace MELRONIX.Domain.Models.Common.ProjectsAllocations;

/// <summary>Represents the ProjectAllocation component.
/// </summary>
public sealed class ProjectAllocation
{
    /// <summary>Gets or sets the Type.
    /// </summary>
    public byte Type { get; set; }

    /// <summary>Gets or sets the DocumentId.
    /// </summary>
    public string DocumentId { get; set; } = string.Empty;

    /// <summary>Gets or sets the LineNumber.
    /// </summary>
    public int LineNumber { get; set; }

    /// <summary>Gets or sets the PartNumber.
    /// </summary>
    public string PartNumber { get; set; } = string.Empty;

    /// <summary>Gets or sets the ProjectNumber.
    /// </summary>
    public string ProjectNumber { get; set; } = string.Empty;

    /// <summary>Gets or sets the Stage.
    /// </summary>
    public string Stage { get; set; } = string.Empty;

    /// <summary>Gets or sets the Amount.
    /// </summary>
    public decimal Amount { get; set; }
}
