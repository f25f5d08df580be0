using System.ComponentModel;

namespace Palladium.Common.Enums
{
    /// <summary>
    /// GL Selection List Choice
    /// </summary>
    public enum GLSelectionList
    {
        /// <summary>
        /// Current Transactions
        /// </summary>
        [Description("Current")]
        Current = 0,

        /// <summary>
        /// History Transactions
        /// </summary>
        [Description("History")]
        History = 1
    }
}
