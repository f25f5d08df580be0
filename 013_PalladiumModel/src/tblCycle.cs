/*
 * Maps a named cycle with a required reference and an optional last processing date. The
 * constructor creates its item lines and customers collections empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    public partial class tblCycle
    {
        public tblCycle()
        {
            tblCyclesIs = new HashSet<tblCyclesI>();
            tblCustomers = new HashSet<tblCustomer>();
        }

        [Key]
        [StringLength(50)]
        public string strCycName { get; set; }

        [Required]
        [StringLength(50)]
        public string strReference { get; set; }

        /// <summary>
        /// Null means no processing date is stored; when set, it must fall in smalldatetime's
        /// range.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? dteLastProcDate { get; set; }

        public virtual ICollection<tblCyclesI> tblCyclesIs { get; set; }

        public virtual ICollection<tblCustomer> tblCustomers { get; set; }
    }
}
