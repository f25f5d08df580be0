/*
 * Entity Framework 6 entity for table tblManMachinery, keyed by a machine code of up to 20
 * characters. It holds three money-typed cost figures, an inactive flag and a required account
 * number string. Virtual navigation properties reach the account, center and department rows and
 * the BOM, job and WIP machine lines that point at the machine.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblManMachinery")]
    public class tblManMachinery
    {
        public tblManMachinery()
        {
            // Each collection starts as an empty HashSet, so a new instance can take lines before
            // anything is loaded from the database.
            this.tblManBOMCompMaches = new HashSet<tblManBOMCompMach>();
            this.tblManJobCompMaches = new HashSet<tblManJobCompMach>();
            this.tblManWIPCompMaches = new HashSet<tblManWIPCompMach>();
        }

        [Key]
        [StringLength(20)]
        public string strMachCode { get; set; }

        [Required]
        [StringLength(100)]
        public string strDesc { get; set; }

        /// <summary>
        /// The money column keeps four decimal places, so finer values are not stored exactly.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decVariableHourly { get; set; }

        [Column(TypeName = "money")]
        public decimal decFixedSetup { get; set; }

        [Column(TypeName = "money")]
        public decimal decFixedBreakdown { get; set; }

        public bool bitInactive { get; set; }

        [Required]
        [StringLength(30)]
        public string intGLNumber { get; set; }

        public Nullable<int> intDept { get; set; }

        public Nullable<System.Guid> uidCenterID { get; set; }

        public virtual tblAccount tblAccount { get; set; }
        public virtual tblCenter tblCenter { get; set; }
        public virtual tblDepartment tblDepartment { get; set; }
        public virtual ICollection<tblManBOMCompMach> tblManBOMCompMaches { get; set; }
        public virtual ICollection<tblManJobCompMach> tblManJobCompMaches { get; set; }
        public virtual ICollection<tblManWIPCompMach> tblManWIPCompMaches { get; set; }
    }
}
