namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// Maps a labour code row of tblManLabour, with a description, three money rates, an inactive
    /// flag and an account number. It links to an account, a centre and a department, and to the
    /// labour lines in three other tables that use the code.
    /// </summary>
    [Table("tblManLabour")]
    public class tblManLabour
    {
        public tblManLabour()
        {
            // Starting the sets empty lets lines be attached to a new labour code without a null
            // check.
            tblManBOMCompLabs = new HashSet<tblManBOMCompLab>();
            tblManJobCompLabs = new HashSet<tblManJobCompLab>();
            tblManWIPCompLabs = new HashSet<tblManWIPCompLab>();
        }
    
        /// <summary>
        /// This 20-character code is the whole key. The labour lines store a strLabCode of the same
        /// length.
        /// </summary>
        [Key]
        [StringLength(20)]
        public string strLabCode { get; set; }
    
        [Required]
        [StringLength(100)]
        public string strDesc { get; set; }

        /// <summary>
        /// The three rates are money columns with four decimal places.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decVariableHourly { get; set; }

        [Column(TypeName = "money")]
        public decimal decFixedSetup { get; set; }

        [Column(TypeName = "money")]
        public decimal decFixedBreakdown { get; set; }
    
        /// <summary>
        /// bitInactive is a plain bool, so it defaults to false on new objects.
        /// </summary>
        public bool bitInactive { get; set; }
    
        /// <summary>
        /// This is a required string of up to 30 characters. Department and centre ID below it are
        /// nullable.
        /// </summary>
        [Required]
        [StringLength(30)]
        public string intGLNumber { get; set; }
    
        public Nullable<int> intDept { get; set; }
        public Nullable<System.Guid> uidCenterID { get; set; }

        public virtual tblAccount tblAccount { get; set; }
        public virtual tblCenter tblCenter { get; set; }
        public virtual tblDepartment tblDepartment { get; set; }
        public virtual ICollection<tblManBOMCompLab> tblManBOMCompLabs { get; set; }
        public virtual ICollection<tblManJobCompLab> tblManJobCompLabs { get; set; }
        public virtual ICollection<tblManWIPCompLab> tblManWIPCompLabs { get; set; }
    }
}
