/*
 * Maps tblImportLayout, naming a layout and pairing it with Module and ImportFileType integer
 * codes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblImportLayout")]
    public class tblImportLayout
    {
        public tblImportLayout()
        {
        }

	    /// <summary>
	    /// Id is the key by EF's naming convention. The database assigns it on insert, and EF reads
	    /// it back after SaveChanges.
	    /// </summary>
	    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int Id { get; set; }

        [StringLength(80)]
        public string LayoutName { get; set; }

        public int Module { get; set; }

        public int ImportFileType { get; set; }
    }
}
