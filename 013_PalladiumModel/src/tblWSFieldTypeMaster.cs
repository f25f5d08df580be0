/*
 * Maps rows of the tblWSFieldTypeMaster table for Entity Framework; all seven properties are
 * marked Key, so the entire row is the identity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblWSFieldTypeMaster")]
    public class tblWSFieldTypeMaster
    {
        /// <summary>
        /// Column Order sets each key position, so Find must receive all seven values, ID first and
        /// UpdatedBy last.
        /// </summary>
        [Key, Column(Order = 0)]
        public int ID { get; set; }

        [Key, Column(Order = 1), StringLength(50)]
        public string FieldType { get; set; }

        [Key, Column(Order = 2)]
        public bool IsInactive { get; set; }

        [Key, Column(Order = 3)]
        public DateTime CreatedDate { get; set; }

        [Key, Column(Order = 4)]
        public DateTime UpdatedDate { get; set; }

        [Key, Column(Order = 5), StringLength(50)]
        public string CreatedBy { get; set; }

        [Key, Column(Order = 6), StringLength(50)]
        public string UpdatedBy { get; set; }
    }
}
