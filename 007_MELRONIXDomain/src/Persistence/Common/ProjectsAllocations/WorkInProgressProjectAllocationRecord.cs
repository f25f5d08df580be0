/*
 * Holds one allocation row that links a document line and part number to a project and stage. Its
 * string fields start as empty strings rather than null.
 */
using System;

namespace MELRONIX.Domain.Persistence.Common.ProjectsAllocations
{
    public sealed class WorkInProgressProjectAllocationRecord
    {
        public long Id { get; set; }

        public string DocumentId { get; set; } = string.Empty;

        /// <summary>
        /// A byte, so values are limited to 0 through 255.
        /// </summary>
        public byte Type { get; set; }

        public int LineNumber { get; set; }

        public string PartNumber { get; set; } = string.Empty;

        public string ProjectNumber { get; set; } = string.Empty;

        public string Stage { get; set; } = string.Empty;
    }
}
