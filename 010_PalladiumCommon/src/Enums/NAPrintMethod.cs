/*
 * Prints by Individual Account (0) or Consolidated Head Office (1), the same numbers as
 * NationalAccountsEnum's Individual and Consolidated.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum NAPrintMethod
    {
        [Description("Individual Account")]
        IndividualAccount = 0,

        [Description("Consolidated Head Office")]
        ConsolidatedHeadOffice = 1
    }
}
