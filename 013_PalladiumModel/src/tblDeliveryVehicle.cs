/*
 * Describes a delivery vehicle keyed by its code, with an inactive flag and three lazily loadable
 * collections of the containers, attached files and shipments that refer to it.
 */
namespace Palladium.Model
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;

    public class tblDeliveryVehicle
    {
        /// <summary>
        /// Collections start as empty sets so a new vehicle can have children added before it is
        /// saved, without a null check.
        /// </summary>
        public tblDeliveryVehicle()
        {
            tblContainers = new HashSet<tblContainer>();
            tblDeliveryVehiclesFs = new HashSet<tblDeliveryVehiclesF>();
            tblShipments = new HashSet<tblShipment>();
        }

        [Key]
        [StringLength(50)]
        public string strDelVehicleCode { get; set; }

        [StringLength(100)]
        public string strDelVehicleDesc { get; set; }

        /// <summary>
        /// Required, unlike the description, so a null or empty value fails validation on save.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string strAddInfo { get; set; }

        /// <summary>
        /// Six free-form fields of up to 100 characters each, all optional.
        /// </summary>
        [StringLength(100)]
        public string strField1 { get; set; }

        [StringLength(100)]
        public string strField2 { get; set; }

        [StringLength(100)]
        public string strField3 { get; set; }

        [StringLength(100)]
        public string strField4 { get; set; }

        [StringLength(100)]
        public string strField5 { get; set; }

        [StringLength(100)]
        public string strField6 { get; set; }

        public bool bitInactive { get; set; }

        public virtual ICollection<tblContainer> tblContainers { get; set; }

        public virtual ICollection<tblDeliveryVehiclesF> tblDeliveryVehiclesFs { get; set; }

        public virtual ICollection<tblShipment> tblShipments { get; set; }
    }
}
