/*
 * Represents one archived year, identified by a Guid, with its fiscal year number and start and
 * end dates, and holds that year's account, department and journal history rows, which carry the
 * same uidYearID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblAcctHist")]
    public partial class tblAcctHist
    {
        /// <summary>
        /// The three child collections start empty, so a new year can be filled before saving.
        /// </summary>
        public tblAcctHist()
        {
            tblAccountsDeptHists = new HashSet<tblAccountsDeptHist>();
            tblAccountsHists = new HashSet<tblAccountsHist>();
            tblJournalHists = new HashSet<tblJournalHist>();
        }

        [Key]
        public Guid uidYearID { get; set; }

        public int intFiscalYr { get; set; }

        public DateTime dteYearStart { get; set; }

        public DateTime dteYearEnd { get; set; }

        public virtual ICollection<tblAccountsDeptHist> tblAccountsDeptHists { get; set; }

        public virtual ICollection<tblAccountsHist> tblAccountsHists { get; set; }

        public virtual ICollection<tblJournalHist> tblJournalHists { get; set; }
    }
}
