/*
 * Entity Framework entity storing per-user values under a name, keyed by user name plus strKey. It
 * has one nullable column per value type, so a row can hold a string, integer, money amount, date
 * or flag, and readers must know which column a given key uses.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    public class tblUsersSet
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(20)]
        public string strUserName { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string strKey { get; set; }

        [StringLength(500)]
        public string strSetting { get; set; }

        public int? intSetting { get; set; }

        [Column(TypeName = "money")]
        public decimal? decSetting { get; set; }

        public DateTime? dteSetting { get; set; }

        public bool? bitSetting { get; set; }

        public virtual tblUser tblUser { get; set; }
    }
}
