/*
 * Stores files attached to a delivery vehicle, keyed by vehicle code then file name, laid out like
 * the route file table but linked to tblDeliveryVehicle.
 */
namespace Palladium.Model
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Palladium.Model;

    [Table("tblDeliveryVehiclesF")]
    public class tblDeliveryVehiclesF
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strDelVehicleCode { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(400)]
        public string strFileName { get; set; }

        public DateTime dteModified { get; set; }

        [Required]
        [StringLength(500)]
        public string strType { get; set; }

        /// <summary>
        /// The size is stored as given; nothing here checks it against the length of imgFile.
        /// </summary>
        public long intSize { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        public bool bitEnc { get; set; }

        /// <summary>
        /// Required rejects only a null array, so an empty byte array still passes validation.
        /// </summary>
        [Column(TypeName = "image")]
        [Required]
        public byte[] imgFile { get; set; }

        public virtual tblDeliveryVehicle tblDeliveryVehicle { get; set; }
    }
}
