/*
 * Numbering starts at 1, so a default value of 0 matches no module.
 */
namespace MELRONIX.Domain.Models.Common.AutoComplete;

public enum AutoCompleteModuleEnum
{
    Purchases = 1,
    Sales = 2,
    Inventory = 3
}
