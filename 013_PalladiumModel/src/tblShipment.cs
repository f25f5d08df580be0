/*
 * Maps a shipment document keyed by strShpDocID, holding dates, customer addresses, tracking and
 * waybill numbers, dimensions, weight and delivery assignments. Optional route, vehicle and driver
 * codes sit beside navigations to the matching delivery entities, and the customer name beside the
 * customer navigation. The constructor starts the container and shipment detail collections empty
 * so a new shipment can take child rows before it is saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public class tblShipment
    {
        public tblShipment()
        {
            tblContainersDTs = new HashSet<tblContainersDT>();
            tblShipmentsDTs = new HashSet<tblShipmentsDT>();
        }

        [Key]
        [StringLength(50)]
        public string strShpDocID { get; set; }

        /// <summary>
        /// All three dates are non-nullable smalldatetime, so each must be set and is kept only to
        /// the minute.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteRequired { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [StringLength(50)]
        public string strCustName { get; set; }

        [Required]
        [StringLength(500)]
        public string strSoldTo { get; set; }

        [Required]
        [StringLength(500)]
        public string strShipTo { get; set; }

        [Required]
        [StringLength(50)]
        public string strReference { get; set; }

        public bool bitHistoryTrans { get; set; }

        [Required]
        public string strNotes { get; set; }

        [Required]
        [StringLength(500)]
        public string strTrackingNo { get; set; }

        [Required]
        [StringLength(500)]
        public string strWayBillNo { get; set; }

        public bool bitPrinted { get; set; }

        public bool bitEmailed { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotalValue { get; set; }

        /// <summary>
        /// Dimensions, volume and weights use money columns with four decimal places; none of them
        /// is computed here from the others.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decVolW { get; set; }

        [Column(TypeName = "money")]
        public decimal decVolH { get; set; }

        [Column(TypeName = "money")]
        public decimal decVolD { get; set; }

        [Column(TypeName = "money")]
        public decimal decCuVol { get; set; }

        [Column(TypeName = "money")]
        public decimal decWeight { get; set; }

        [Required]
        [StringLength(50)]
        public string strType { get; set; }

        public bool bitCustMultiple { get; set; }

        /// <summary>
        /// These codes are nullable, so a shipment need not be assigned a route, vehicle or driver.
        /// </summary>
        [StringLength(50)]
        public string strDelRouteCode { get; set; }

        [StringLength(50)]
        public string strDelVehicleCode { get; set; }

        [StringLength(50)]
        public string strDelDriverCode { get; set; }

        [Column(TypeName = "money")]
        public decimal decVolumetricWeight { get; set; }

        [Column(TypeName = "money")]
        public decimal decFactor { get; set; }

        [Required]
        [StringLength(50)]
        public string strUnitOfMeasure { get; set; }

        /// <summary>
        /// The only string here that is neither Required nor length-limited, so the column accepts
        /// null and any length.
        /// </summary>
        public string strTransportType { get; set; }

        public virtual tblCustomer tblCustomer { get; set; }

        public virtual tblDeliveryDriver tblDeliveryDriver { get; set; }

        public virtual tblDeliveryRoute tblDeliveryRoute { get; set; }

        public virtual tblDeliveryVehicle tblDeliveryVehicle { get; set; }

        public virtual ICollection<tblContainersDT> tblContainersDTs { get; set; }

        public virtual ICollection<tblShipmentsDT> tblShipmentsDTs { get; set; }
    }
}
