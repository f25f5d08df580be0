/*
 * Maps a rate service that ties a delivery method code to a part number, with a billing method,
 * tax code, minimum charge and optional rate type. Its billing bands sit in
 * tblDeliveryMethodRateBillings, which the constructor creates empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    public partial class tblDeliveryMethodRatesService
    {
        public tblDeliveryMethodRatesService()
        {
            tblDeliveryMethodRateBillings = new HashSet<tblDeliveryMethodRateBilling>();
        }

        [Key]
        public int intDelMethodRateService { get; set; }

        [Required]
        [StringLength(50)]
        public string strDelMethodCode { get; set; }

        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        public int intBillingMethod { get; set; }

        [StringLength(2)]
        public string strTaxCode { get; set; }

        [Column(TypeName = "money")]
        public decimal decMinCharge { get; set; }

        /// <summary>
        /// Nullable, so a service may have no rate type, unlike the non-nullable intBillingMethod.
        /// </summary>
        public int? intDeliveryRateType { get; set; }

        public virtual ICollection<tblDeliveryMethodRateBilling> tblDeliveryMethodRateBillings { get; set; }

        public virtual tblDeliveryMethod tblDeliveryMethod { get; set; }

        public virtual tblInv tblInv { get; set; }
    }
}
