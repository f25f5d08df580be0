/*
 * Records one activity for a customer, with name, description, dates, comments and attached
 * images.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public partial class tblActivity
    {
        public tblActivity()
        {
            tblActivityImages = new HashSet<tblActivityImage>();
        }

        [Key]
        public long lngActivityID { get; set; }

        [Required]
        [StringLength(50)]
        public string strName { get; set; }

        [Required]
        [StringLength(100)]
        public string strDescription { get; set; }

        public DateTime dteStartDate { get; set; }

        public DateTime dteEndDate { get; set; }

        /// <summary>
        /// Only the due date is nullable; start and end dates always hold a value,
        /// DateTime.MinValue when unset.
        /// </summary>
        public DateTime? dteDueDate { get; set; }

        [Required]
        [StringLength(50)]
        public string strCustName { get; set; }

        /// <summary>
        /// Required with no length limit, so even an activity without comments needs non-blank
        /// text.
        /// </summary>
        [Required]
        public string strComments { get; set; }

        public virtual tblCustomer tblCustomer { get; set; }

        public virtual ICollection<tblActivityImage> tblActivityImages { get; set; }
    }
}
