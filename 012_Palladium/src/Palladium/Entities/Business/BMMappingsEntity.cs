using NorreLio.Obberen.Common.Settings;

namespace Palladium.Entities.Business
{
    /// <summary>
    /// Entity representing mapping rules.
    /// </summary>
    public class BMMappingsEntity : BaseEntity
    {
        #region Primary Variables
        
        /// <summary>
        /// Gets or sets the unique identifier for the mapping rule.
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// Gets or sets the descriptive name of the mapping rule.
        /// </summary>
        public string MappingName { get; set; }

        /// <summary>
        /// Gets or sets the document type to match.
        /// </summary>
        public string DocumentType { get; set; }

        /// <summary>
        /// Gets or sets the account type to match.
        /// </summary>
        public string AccountType { get; set; }

        /// <summary>
        /// Gets or sets the account to match.
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// Gets or sets the account description to match.
        /// </summary>
        public string AccountDesc { get; set; }

        /// <summary>
        /// Gets or sets the comment to match.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets the tax code to match.
        /// </summary>
        public string TaxCode { get; set; }

        /// <summary>
        /// Gets or sets the priority of the rule.
        /// </summary>
        public long Priority { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether the comment should be imported.
        /// </summary>
        public bool IsImportComment { get; set; }

        #endregion
    }
}
