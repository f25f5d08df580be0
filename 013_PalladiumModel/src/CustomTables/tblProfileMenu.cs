using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model.CustomTables
{
    /// <summary>
    /// A point of sale screen profile.
    /// </summary>
    [Table("tblProfileMenu")]
    public class tblProfileMenu
    {
        [Key]
        public int ProfileId { get; set; }

        [StringLength(100)]
        public string ScreenName { get; set; }

        [StringLength(200)]
        public string ScreenDescription { get; set; }

        public int ScreenGridRow { get; set; }

        public int ScreenGridCol { get; set; }

        public int? FontSize { get; set; }

        public bool? IsShortcutsbar { get; set; }

        [StringLength(50)]
        public string FontColor { get; set; }

        [StringLength(100)]
        public string FontFamily { get; set; }
    }
}
