using System;

namespace Palladium.Entities.PointOfSale
{
    /// <summary>
    /// A document that failed or waits to sync, as listed for the admin, with error type, code and
    /// whether admin action is needed.
    /// </summary>
    public class POSUnsyncDocumentsEntity
    {
        /// <summary>
        /// Document Data
        /// </summary>
        public string DocumentData { get; set; }

        /// <summary>
        /// Sync Date Time
        /// </summary>
        public DateTime SyncDate { get; set; }

        /// <summary>
        /// Document Type
        /// </summary>
        public string DocType { get; set; }

        /// <summary>
        /// Sync Document ID
        /// </summary>
        public string SyncDocID { get; set; }

        /// <summary>
        /// Error Message to be display when loading unsync documents in Admin
        /// </summary>
        public string DisplayErrorMessage { get; set; }

        /// <summary>
        /// Sync Error Type to check the sync error category
        /// </summary>
        public int? SyncErrorType { get; set; }

        /// <summary>
        /// Sync Error Code to check the sync error category
        /// </summary>
        public int? SyncErrorCode { get; set; }

        /// <summary>
        /// To check whether user can remove document from unsync table
        /// </summary>
        public bool? RequiredAdminAction { get; set; }
    }
}
