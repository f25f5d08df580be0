using System;
using System.Collections.Generic;

namespace MELRONIX.Domain.Persistence.Workshop.Processing
{
    /// <summary>
    /// Flexible request payload that can contain job header + multiple lines in requirements.
    /// </summary>
    public sealed class WorkshopProcessRequest
    {
        /// <summary>
        /// Text fields default to empty strings, so an unset job number or location is never null.
        /// </summary>
        public string JobNumber { get; set; } = string.Empty;
        public string Location { get; set; } = string.Empty;

        /// <summary>
        /// Explicit part numbers passed by the application/UI.
        /// </summary>
        public IReadOnlyList<string> PartNumbers { get; set; } = Array.Empty<string>();

        /// <summary>
        /// Optional: call-off requirement lines (number/quantity).
        /// </summary>
        public IReadOnlyList<WorkshopPartRequirement> Requirements { get; set; } = Array.Empty<WorkshopPartRequirement>();
    }

    public sealed class WorkshopPartRequirement
    {
        /// <summary>
        /// Defaults to an empty string rather than null, so a requirement built without a part
        /// number still reads as empty.
        /// </summary>
        public string PartNumber { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to zero when not set; no range check is made here, so negative values are
        /// accepted.
        /// </summary>
        public decimal RequiredQuantity { get; set; }
    }
}
