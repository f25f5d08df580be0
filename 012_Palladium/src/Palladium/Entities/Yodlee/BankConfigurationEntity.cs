using NorreLio.Obberen.Common.Settings;
using System;

namespace Palladium.Entities.Yodlee
{
    /// <summary>
    /// Configuration properties of a linked bank account.
    /// </summary>
    public class BankConfigurationEntity : BaseEntity
    {
        #region Primary Attributes

        /// <summary>
        /// Gets or sets the unique identifier for the bank configuration record.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// InactiveAccount notifies on change, while IsInactive below is a separate nullable flag
        /// with no notification; the two are not linked here.
        /// </summary>
        private bool _inactiveAccount;

        /// <summary>
        /// Gets or sets a value indicating whether the account is marked inactive.
        /// </summary>
        public bool InactiveAccount
        {
            get { return this._inactiveAccount; }
            set
            {
                // The field is assigned before the change is raised, so listeners read the new
                // value.
                this._inactiveAccount = value;
                this.OnPropertyChanged("InactiveAccount");
            }
        }

        /// <summary>
        /// Gets or sets the bank name.
        /// </summary>
        public string BankName { get; set; }

        /// <summary>
        /// Gets or sets the account number.
        /// </summary>
        public string AccountNumber { get; set; }

        /// <summary>
        /// Gets or sets the account identifier.
        /// </summary>
        public string AccountId { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether the account is inactive.
        /// </summary>
        public bool? IsInactive { get; set; }

        /// <summary>
        /// Gets or sets the timestamp when the configuration was created.
        /// </summary>
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets the timestamp when the configuration was updated.
        /// </summary>
        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Gets or sets the username of the user who created the configuration.
        /// </summary>
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the username of the user who updated the configuration.
        /// </summary>
        public string UpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets the internal bank ID.
        /// </summary>
        public int IdBank { get; set; }

        /// <summary>
        /// Gets or sets the last statement date.
        /// </summary>
        public DateTime? LastStatementDate { get; set; }

        /// <summary>
        /// Gets or sets the linked bank account.
        /// </summary>
        public string PalladiumBankAccount { get; set; }

        /// <summary>
        /// Gets or sets the country ISO code.
        /// </summary>
        public string CountryISOCode { get; set; }

        /// <summary>
        /// Gets or sets the provider account ID.
        /// </summary>
        public string ProviderAccountId { get; set; }

        /// <summary>
        /// Gets or sets the first import date.
        /// </summary>
        public DateTime? FirstImportDate { get; set; }

        #endregion
    }
}
