/*
 * Entity Framework entity for a container document keyed by strCntDocID. It carries dates,
 * customer and address text, tracking numbers, value, dimension and weight figures, and optional
 * delivery route, vehicle and driver codes. Its tblContainersDTs collection holds the detail rows
 * that tie shipments to the container.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// With no [Table] attribute, the table name comes from Entity Framework's naming conventions
    /// and the context's configuration, not from this class.
    /// </summary>
    public class tblContainer
    {
        public tblContainer()
        {
            // The set starts empty so detail rows can be added to a new container without a null
            // check.
            tblContainersDTs = new HashSet<tblContainersDT>();
        }

        [Key]
        [StringLength(50)]
        public string strCntDocID { get; set; }

        /// <summary>
        /// These smalldatetime columns are non-nullable, so each must hold a value between
        /// 1900-01-01 and 2079-06-06 when saved.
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

        [Required]
        [StringLength(50)]
        public string strType { get; set; }

        public bool bitHistoryTrans { get; set; }

        /// <summary>
        /// With no [StringLength], this string maps to an unbounded column, and [Required] still
        /// rejects null or empty text.
        /// </summary>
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

        /// <summary>
        /// money keeps four decimal places. Each figure is stored as given, and this class computes
        /// none of them from another.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decTotalValue { get; set; }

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

        public bool bitCustMultiple { get; set; }

        [StringLength(50)]
        public string strDelRouteCode { get; set; }

        [StringLength(50)]
        public string strDelVehicleCode { get; set; }

        [StringLength(50)]
        public string strDelDriverCode { get; set; }

        public virtual tblCustomer tblCustomer { get; set; }

        public virtual tblDeliveryDriver tblDeliveryDriver { get; set; }

        public virtual tblDeliveryRoute tblDeliveryRoute { get; set; }

        public virtual tblDeliveryVehicle tblDeliveryVehicle { get; set; }

        public virtual ICollection<tblContainersDT> tblContainersDTs { get; set; }
    }
}
