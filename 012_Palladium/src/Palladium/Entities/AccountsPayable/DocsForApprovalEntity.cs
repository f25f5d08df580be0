/*
 * Holds one document row for the approval list, with its two IDs, two dates, user, number, vendor
 * names, description and source.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class DocsForApprovalEntity : BaseEntity
    {
        public string DocumentID { get; set; }
        public string OrdPDocID { get; set; }
        public DateTime Date { get; set; }
        public DateTime JournalDate { get; set; }
        public string UserName { get; set; }
        public string Number { get; set; }
        public string VendName { get; set; }
        public string Name { get; set; }
        public string BoughtFrom { get; set; }
        /// <summary>
        /// Both total members are strings, not decimals, so they must be parsed before any
        /// arithmetic.
        /// </summary>
        public string DocumentTotal { get; set; }
        public string decTotal { get; set; }
        public string VendDesc { get; set; }             
    }
}
