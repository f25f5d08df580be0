/*
 * Carries one department's number, description, inactive flag and linked accounts as a plain
 * settable data object.
 */
using System;
using System.Collections.Generic;

namespace MELRONIX.Domain.Models.GeneralLedger.Maintenance;

/// <summary>Department.</summary>
public sealed class DepartmentModel
{
    public int DepartmentNumber { get; set; }

    public string Description { get; set; } = string.Empty;

    public bool IsInactive { get; set; }

    /// <summary>
    /// Starts as a shared empty array, not null, until a caller assigns a list.
    /// </summary>
    public IReadOnlyList<MELRONIX.Domain.Persistence.GeneralLedger.Maintenance.DepartmentAccountLink> AccountLinks { get; set; } =
        Array.Empty<MELRONIX.Domain.Persistence.GeneralLedger.Maintenance.DepartmentAccountLink>();
}
