/*
 * Maps a table row keyed by the pair intModule and strField. Each row carries a caption, a
 * mandatory flag and a type number, plus the tblOptLineFieldList rows that share that key.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class tblOptLineField
    {
        public tblOptLineField()
        {
            // The collection starts as an empty HashSet, so list rows can be added to a new
            // instance without a null check.
            this.tblOptLineFieldLists = new HashSet<tblOptLineFieldList>();
        }
    
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intModule { get; set; }
        [Key]
        [Column(Order = 1)]
        [StringLength(20)]
        public string strField { get; set; }
        [Required]
        [StringLength(100)]
        public string strCaption { get; set; }
        public bool bitMandatory { get; set; }
        public int intType { get; set; }
    
        public virtual ICollection<tblOptLineFieldList> tblOptLineFieldLists { get; set; }
    }
}
