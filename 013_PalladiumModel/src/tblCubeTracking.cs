/*
 * Records one tracking entry: a view name, a cube name, a timestamp, a user name and an integer
 * type, with links to the cube and the view involved.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblCubeTracking")]
    public class tblCubeTracking
    {
        [Key]
        public long lngID { get; set; }

        [StringLength(100)]
        public string strViewName { get; set; }

        [StringLength(100)]
        public string strCubeName { get; set; }

        /// <summary>
        /// Stored as smalldatetime, which keeps whole minutes only, so any seconds in dteSystemDate
        /// are lost on save.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [StringLength(20)]
        public string strUserName { get; set; }

        public int intType { get; set; }

        public virtual tblCube tblCube { get; set; }

        public virtual tblCubeView tblCubeView { get; set; }
    }
}
