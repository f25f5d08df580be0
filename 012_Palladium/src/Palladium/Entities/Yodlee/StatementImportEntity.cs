using NorreLio.Obberen.Common.Settings;
using System;

namespace Palladium.Entities.Yodlee
{
    /// <summary>
    /// Represents a single imported statement transaction.
    /// </summary>
    public class StatementImportEntity : BaseEntity
    {
        #region Primary Variables

        /// <summary>
        /// Gets or sets a value indicating whether the statement transaction is selected.
        /// </summary>
        public bool IsChecked { get; set; }

        /// <summary>
        /// Gets or sets the record identifier.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the statement transaction description.
        /// </summary>
        public string StatementDescription { get; set; }

        /// <summary>
        /// Gets or sets the transaction date.
        /// </summary>
        public DateTime TransactionDate { get; set; }

        /// <summary>
        /// Gets or sets the transaction document type.
        /// </summary>
        public string DocumentType { get; set; }

        /// <summary>
        /// Gets or sets the account type.
        /// </summary>
        public string AccountType { get; set; }

        /// <summary>
        /// This setter does not raise OnPropertyChanged, so bound views will not see changes to
        /// Amount.
        /// </summary>
        private decimal _amount;

        /// <summary>
        /// Gets or sets the amount.
        /// </summary>
        public decimal Amount
        {
            get { return this._amount; }
            set { this._amount = value; }
        }

        /// <summary>
        /// Gets or sets the receipt amount.
        /// </summary>
        public decimal Receipt { get; set; }

        /// <summary>
        /// Gets or sets the payment amount.
        /// </summary>
        public decimal Payment { get; set; }

        /// <summary>
        /// Gets or sets the transaction reference.
        /// </summary>
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets the Yodlee account number.
        /// </summary>
        public string YodleeAccountNumber { get; set; }

        /// <summary>
        /// Gets or sets the mapped bank account code.
        /// </summary>
        public string PalladiumAccountNumber { get; set; }

        /// <summary>
        /// Gets or sets the timestamp when the statement was retrieved.
        /// </summary>
        public DateTime RetrivedDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the transaction was processed.
        /// </summary>
        public bool? IsProcessed { get; set; }

        /// <summary>
        /// Gets or sets the bank identifier.
        /// </summary>
        public string bankId { get; set; }

        /// <summary>
        /// Gets or sets the account identifier.
        /// </summary>
        public string AccountId { get; set; }

        /// <summary>
        /// Gets or sets the transaction type.
        /// </summary>
        public string TransactionType { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the running balance of the bank statement row.
        /// </summary>
        public decimal RunningBalance { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this is the first row.
        /// </summary>
        public bool? FirstRow { get; set; }
        #endregion
    }
}
