/*
 * A request to process a workshop job at a location, listing part numbers and part requirements.
 * All four members default to empty values rather than null, so readers can iterate them safely
 * unless a caller assigns null.
 */
using System;
using System.Collections.Generic;
using MELRONIX.Application.DTOs.Responses.Workshop.Processing;

namespace MELRONIX.Application.DTOs.Requests.Workshop.Processing;

public sealed class WorkshopProcessRequest
{
    public string JobNumber { get; set; } = string.Empty;
    public string Location { get; set; } = string.Empty;
    public IReadOnlyList<string> PartNumbers { get; set; } = Array.Empty<string>();
    public IReadOnlyList<WorkshopPartRequirement> Requirements { get; set; } = Array.Empty<WorkshopPartRequirement>();
}
