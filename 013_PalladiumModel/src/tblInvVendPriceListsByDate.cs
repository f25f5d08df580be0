/*
 * Holds a vendor's price-list date window (dteStartDate to dteFinishDate) under a single Guid key,
 * with an inactive flag and optional created and updated audit columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblInvVendPriceListsByDate")]
    public class tblInvVendPriceListsByDate
    {
        [Key]
        [Column(Order = 0)]
        public Guid uidPriceBasedID { get; set; }
        [Required]
        [StringLength(50)]
        public string strVendName { get; set; }
        [Required]
        public DateTime dteStartDate { get; set; }
        [Required]
        public DateTime dteFinishDate { get; set; }
        [Required]
        public Boolean bitInactive { get; set; }
        public DateTime? CreatedDate { get; set; }
        [StringLength(50)]
        public String CreatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
        [StringLength(50)]
        public String UpdatedBy { get; set; }

        /// <summary>
        /// The initializer sets local DateTime.Now when the object is constructed, not when it is
        /// saved. Entities loaded from the database have it overwritten by the stored value.
        /// </summary>
        public DateTime? dteRowUpdated { get; set; } = DateTime.Now;

    }
}
