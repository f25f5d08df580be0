/*
 * Maps a delivery route keyed by a code, with a description, required extra info, six free-text
 * fields and an inactive flag. The constructor creates its containers, customer locations,
 * attached files and shipments collections empty, so a new route can take related rows before it
 * is saved.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    public partial class tblDeliveryRoute
    {
        public tblDeliveryRoute()
        {
            tblContainers = new HashSet<tblContainer>();
            tblCustomerLocs = new HashSet<tblCustomerLoc>();
            tblDeliveryRoutesFs = new HashSet<tblDeliveryRoutesF>();
            tblShipments = new HashSet<tblShipment>();
        }

        /// <summary>
        /// Key code of up to 50 characters; EF will not change it on a tracked route, so renaming
        /// needs a new row.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strDelRouteCode { get; set; }

        [StringLength(100)]
        public string strDelRouteDesc { get; set; }

        /// <summary>
        /// Required, so validation rejects null and empty strings; the other text fields may be
        /// null.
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

        public virtual ICollection<tblCustomerLoc> tblCustomerLocs { get; set; }

        public virtual ICollection<tblDeliveryRoutesF> tblDeliveryRoutesFs { get; set; }

        public virtual ICollection<tblShipment> tblShipments { get; set; }
    }
}
