/*
 * One selectable deposit row: journal date, account, description, deposit document, journal ID,
 * amount, optional department and selection flag.
 */
using System;

namespace Palladium.Entities.GeneralLedger.Processing
{
    public class DepositPickerEntity
    {
        public DateTime JournalDate { get; set; }
        public string GLNumber { get; set; }
        public string Descriptions { get; set; }
        public string DepDocID { get; set; }
        public long JourID { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Nullable, so a missing department stays null rather than 0.
        /// </summary>
        public int? Dept { get; set; }
        public bool IsSelected { get; set; }
    }
}
