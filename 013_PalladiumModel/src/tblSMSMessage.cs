/*
 * Maps one SMS message: target number, text and sender, entered and sent times, and processed and
 * reply flags; with no Table attribute, the table name follows the context's conventions.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class tblSMSMessage
    {
        [Required]
        [StringLength(50)]
        public string strCellNumber { get; set; }

        [Required]
        [StringLength(2000)]
        public string strMessage { get; set; }

        [Required]
        [StringLength(50)]
        public string strSentBy { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteEntered { get; set; }

        /// <summary>
        /// Nullable, so a message can be stored before it has a sent time.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? dteSent { get; set; }

        public string strServerID { get; set; }

        public bool bitProcessed { get; set; }

        public bool bitReply { get; set; }

        /// <summary>
        /// A single long key with no DatabaseGenerated attribute is treated by Entity Framework
        /// convention as a database identity.
        /// </summary>
        [Key]
        public long lngId { get; set; }
    }
}
