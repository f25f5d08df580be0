/*
 * Maps a delivery driver keyed by a code, with a description, required extra info, six free-text
 * fields and an inactive flag. The constructor creates its container, attached-file and shipment
 * collections empty, so a new driver can gather related rows before it is saved.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    public partial class tblDeliveryDriver
    {
        public tblDeliveryDriver()
        {
            tblContainers = new HashSet<tblContainer>();
            tblDeliveryDriversFs = new HashSet<tblDeliveryDriversF>();
            tblShipments = new HashSet<tblShipment>();
        }

        /// <summary>
        /// Key code of up to 50 characters; tblDeliveryDriversF rows use the same length for their
        /// matching code.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strDelDriverCode { get; set; }

        [StringLength(100)]
        public string strDelDriverDesc { get; set; }

        /// <summary>
        /// Required, so validation rejects null and empty strings here, while the description may
        /// be null.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string strAddInfo { get; set; }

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

        public virtual ICollection<tblDeliveryDriversF> tblDeliveryDriversFs { get; set; }

        public virtual ICollection<tblShipment> tblShipments { get; set; }
    }
}
