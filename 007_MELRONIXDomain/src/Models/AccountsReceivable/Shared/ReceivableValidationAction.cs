/*
 * Receivable counterpart of PayableValidationAction, with the same numbering: Allow 0, Warning 1,
 * ErrorOut 2.
 */
namespace MELRONIX.Domain.Models.AccountsReceivable.Shared;

public enum ReceivableValidationAction
{
    Allow,
    Warning,
    ErrorOut
}
