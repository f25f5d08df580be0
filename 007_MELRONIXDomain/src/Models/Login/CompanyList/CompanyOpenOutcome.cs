using System;

namespace MELRONIX.Domain.Models.Login.CompanyList;

/// <summary>Represents the CompanyOpenOutcome component.
/// </summary>
public sealed class CompanyOpenOutcome
{
    /// <summary>Gets or sets the Type.
    /// </summary>
    public CompanyOpenOutcomeType Type { get; set; }

    /// <summary>Gets or sets the Message.
    /// </summary>
    public string Message { get; set; } = string.Empty;

    /// <summary>Performs the Continue operation.
    /// </summary>
    public static CompanyOpenOutcome Continue() => new() { Type = CompanyOpenOutcomeType.Continue };

    /// <summary>Performs the Cancelled operation.
    /// </summary>
    public static CompanyOpenOutcome Cancelled() => new() { Type = CompanyOpenOutcomeType.Cancelled };

    /// <summary>Performs the Retry operation.
    /// </summary>
    public static CompanyOpenOutcome Retry() => new() { Type = CompanyOpenOutcomeType.Retry };

    /// <summary>Performs the Blocked operation.
    /// </summary>
    /// <param name="message">Message.</param>
    public static CompanyOpenOutcome Blocked(string message = "") => new() { Type = CompanyOpenOutcomeType.Blocked, Message = message };

    /// <summary>Performs the ExitRequested operation.
    /// </summary>
    public static CompanyOpenOutcome ExitRequested() => new() { Type = CompanyOpenOutcomeType.ExitRequested };

    /// <summary>Performs the Failed operation.
    /// </summary>
    /// <param name="message">Message.</param>
    public static CompanyOpenOutcome Failed(string message = "") => new() { Type = CompanyOpenOutcomeType.Failed, Message = message };
}
