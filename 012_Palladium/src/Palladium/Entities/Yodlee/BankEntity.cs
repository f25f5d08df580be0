using NorreLio.Obberen.Common.Settings;

namespace Palladium.Entities.Yodlee
{
    /// <summary>
    /// Represents a bank institution.
    /// </summary>
    public class BankEntity : BaseEntity
    {
        #region Primary Variables

        /// <summary>
        /// Gets or sets the record identifier.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the bank name.
        /// </summary>
        public string BankName { get; set; }

        /// <summary>
        /// Gets or sets the bank identifier.
        /// </summary>
        public string BankId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the bank is manual.
        /// </summary>
        public bool IsManual { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the bank is domestic.
        /// </summary>
        public bool IsHome { get; set; }

        /// <summary>
        /// Gets or sets the bank's country description.
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// Gets or sets the bank country code (ISO).
        /// </summary>
        public string CountryISOCode { get; set; }

        #endregion
    }
}
