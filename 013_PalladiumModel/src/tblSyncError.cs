/*
 * Entity Framework mapping of table tblSyncError: each row records an error against an entity,
 * with its message, any HTTP status and response body, an attempt count and creation and
 * last-attempt times in UTC. Every member carries Obsolete, so code reading or writing it gets a
 * compiler warning.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [System.Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")]
    [Table("tblSyncError")]
    public class tblSyncError
    {
        /// <summary>
        /// Id and EntityID together form a composite key. Column Order puts Id first and EntityID
        /// second, and Entity Framework needs that order to match key values passed to calls such
        /// as Find.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [System.Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")]
        public Guid Id { get; set; }

        [Key]
        [Column(Order = 1)]
        [System.Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")]
        public string EntityID { get; set; }

        [System.Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")]
        public string EntityType { get; set; }

        [System.Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")]
        public bool isZaltetroEntity { get; set; }

        [System.Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Nullable, so a row can be stored with no status code at all.
        /// </summary>
        [System.Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")]
        public int? HttpStatusCode { get; set; }

        [System.Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")]
        public string ResponseBody { get; set; }

        /// <summary>
        /// Plain int with no range limits set here; nothing in this class increments it.
        /// </summary>
        [System.Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")]
        public int AttemptCount { get; set; }

        [System.Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")]
        public DateTime CreatedUtc { get; set; }

        /// <summary>
        /// Not nullable, so every row needs a value here even before any attempt is recorded.
        /// </summary>
        [System.Obsolete("This member is in a frozen legacy project. All new development goes in M&A.* projects. See README_GOVERNANCE_AND_ARCHITECTURE.md.")]
        public DateTime LastAttemptUtc { get; set; }
    }
}
