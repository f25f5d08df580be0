/*
 * Three levels for payable validation: Allow is 0, Warning is 1 and ErrorOut is 2.
 */
namespace MELRONIX.Domain.Models.AccountsPayable.Processing;

public enum PayableValidationAction
{
    Allow,
    Warning,
    ErrorOut
}
