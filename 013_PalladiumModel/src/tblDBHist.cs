/*
 * Maps one history row of local, server and session times with user name, machine name and an ID
 * string. All six columns together form the key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblDBHist")]
    public partial class tblDBHist
    {
        /// <summary>
        /// With no non-key column, a tracked row cannot be edited, only removed and re-added;
        /// Column Order fixes the key order that Find expects.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public DateTime dteLocal { get; set; }

        [Key]
        [Column(Order = 1)]
        public DateTime dteServer { get; set; }

        [Key]
        [Column(Order = 2)]
        public DateTime dteSession { get; set; }

        [Key]
        [Column(Order = 3)]
        [StringLength(20)]
        public string strUserName { get; set; }

        [Key]
        [Column(Order = 4)]
        [StringLength(100)]
        public string strMachineName { get; set; }

        [Key]
        [Column(Order = 5)]
        [StringLength(500)]
        public string strProdID { get; set; }
    }
}
