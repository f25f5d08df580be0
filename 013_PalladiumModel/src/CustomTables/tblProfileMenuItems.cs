using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model.CustomTables
{
    /// <summary>
    /// A button on a point of sale screen profile.
    /// </summary>
    [Table("tblProfileMenuItems")]
    public class tblProfileMenuItems
    {
        [Key]
        public int ProfileItemID { get; set; }

        public int ProfileId { get; set; }

        public bool ButtonType { get; set; }

        [StringLength(50)]
        public string ItemID { get; set; }

        [StringLength(50)]
        public string ItemShape { get; set; }

        [StringLength(50)]
        public string ItemBackground { get; set; }

        public int ItemRow { get; set; }

        public int ItemCol { get; set; }

        public int ItemRowSpan { get; set; }

        public int ItemColSpan { get; set; }

        public bool IsImageVisible { get; set; }

        public int LinkProfileID { get; set; }
    }
}
