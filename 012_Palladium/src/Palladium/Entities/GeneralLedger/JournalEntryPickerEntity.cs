using System;

namespace Palladium.Entities.GeneralLedger
{
    /// <summary>
    /// Helper to Journal Picker
    /// </summary>
    public class JournalEntryPickerEntity
    {
        /// <summary>
        /// gets or set date of the _vwJournalandSources created
        /// </summary>
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// gets of sets JE Number
        /// </summary>
        public string JENo { get; set; }

        /// <summary>
        /// gets or sets comment
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// gets or sets journal id
        /// </summary>
        public long JournalID { get; set; }

        /// <summary>
        /// gets or sets bool
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// gets or sets journal value
        /// </summary>
        public DateTime JournalDate { get; set; }

        /// <summary>
        /// gets or sets doc ID
        /// </summary>
        public string JEDocID { get; set; }
    }
}
