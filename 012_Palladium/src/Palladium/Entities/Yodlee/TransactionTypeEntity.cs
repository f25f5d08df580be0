using NorreLio.Obberen.Common.Settings;

namespace Palladium.Entities.Yodlee
{
    /// <summary>
    /// Represents a transaction type or classification.
    /// </summary>
    public class TransactionTypeEntity : BaseEntity
    {
        #region Primary Variables

        /// <summary>
        /// Gets or sets the transaction type unique identifier.
        /// </summary>
        public int TransactionTypeId { get; set; }

        /// <summary>
        /// Gets or sets the transaction type name or description.
        /// </summary>
        public string TransactionTypeName { get; set; }

        #endregion
    }
}
