/*
 * Maps tblUtilityProjects rows to an Entity Framework class keyed by the project number string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model.CustomTables
{
    /// <summary>
    /// A project to be imported.
    /// </summary>
    [Table("tblUtilityProjects")]
    public class tblUtilityProjects
    {
        /// <summary>
        /// A string key is never generated, so the project number must be set before insert.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strProjNumber { get; set; }

        [StringLength(100)]
        public string strProjName { get; set; }

        public bool bitInactive { get; set; }

        [StringLength(50)]
        public string strCustName { get; set; }

        [StringLength(100)]
        public string strCustDesc { get; set; }

        [StringLength(50)]
        public string strCenter { get; set; }

        /// <summary>
        /// Nullable, so a project may carry a centre name with no centre ID.
        /// </summary>
        public Guid? uidCenterID { get; set; }
    }
}
