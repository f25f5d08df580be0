/*
 * Maps one billing band of a delivery rate service: a money amount paired with from and to values,
 * tied to its service by intDelMethodRateService.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblDeliveryMethodRateBilling")]
    public partial class tblDeliveryMethodRateBilling
    {
        /// <summary>
        /// An int key with no DatabaseGenerated attribute, so EF by default lets the database
        /// generate it.
        /// </summary>
        [Key]
        public int intDeliveryMethodRateBilling { get; set; }

        public int intDelMethodRateService { get; set; }

        [Column(TypeName = "money")]
        public decimal decFrom { get; set; }

        [Column(TypeName = "money")]
        public decimal decTo { get; set; }

        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }

        public virtual tblDeliveryMethodRatesService tblDeliveryMethodRatesService { get; set; }
    }
}
