/*
 * Result of checking whether history can close: a CanClose flag set independently of two lists,
 * blocking errors and warnings, which are empty rather than null by default.
 */
using System;
using System.Collections.Generic;

namespace MELRONIX.Application.DTOs.Responses.ControlPanel.CompanyAdministration;

public sealed class HistoryCloseValidation
{
    public bool CanClose { get; set; }

    public IReadOnlyList<string> BlockingErrors { get; set; } = Array.Empty<string>();

    public IReadOnlyList<string> Warnings { get; set; } = Array.Empty<string>();
}
