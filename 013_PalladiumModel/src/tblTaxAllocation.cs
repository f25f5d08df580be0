/*
 * Holds allocated-to-date and unallocated money totals for one tblTax row, using that row's
 * application-assigned lngTaxID as its own key so each tax row has at most one allocation.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class tblTaxAllocation
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngTaxID { get; set; }

        [Column(TypeName = "money")]
        public decimal decAllocatedAmtToDate { get; set; }

        [Column(TypeName = "money")]
        public decimal decUnAllocatedAmt { get; set; }

        public virtual tblTax tblTax { get; set; }
    }
}
