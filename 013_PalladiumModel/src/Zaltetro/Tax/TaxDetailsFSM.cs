/*
 * Holds one tax code with its description, flags saying whether it may apply to revenue or to
 * expenses, and a list of TaxDTO entries. Every member carries Obsolete, so any code using them
 * gets a compiler warning.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Model.Zaltetro.Tax
{
    [Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")]
    public class TaxDetailsFSM
    {
        // Legacy FSM fields - maintained for backward compatibility
        [Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")] public string TaxCode { get; set; }
        [Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")] public string Description { get; set; }
        [Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")] public bool CanApplyToRevenue { get; set; }
        [Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")] public bool CanApplyToExpenses { get; set; }

        /// <summary>
        /// Starts as an empty list, so a new instance can be added to without a null check.
        /// </summary>
        [Obsolete]
        public List<TaxDTO> TaxDTOs { get; set; } = new List<TaxDTO>();
    }
}
