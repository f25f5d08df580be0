/*
 * Stores files attached to a delivery route, one row per route code and file name, with the file
 * bytes in an SQL Server image column and the owning route reachable through a lazily loadable
 * navigation property.
 */
namespace Palladium.Model
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Palladium.Model;

    [Table("tblDeliveryRoutesF")]
    public class tblDeliveryRoutesF
    {
        /// <summary>
        /// Key order puts the route code first, so one file name may repeat across routes but not
        /// within one route.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strDelRouteCode { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(400)]
        public string strFileName { get; set; }

        public DateTime dteModified { get; set; }

        [Required]
        [StringLength(500)]
        public string strType { get; set; }

        public long intSize { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        public bool bitEnc { get; set; }

        [Column(TypeName = "image")]
        [Required]
        public byte[] imgFile { get; set; }

        public virtual tblDeliveryRoute tblDeliveryRoute { get; set; }
    }
}
