/*
 * Entity Framework mapping of table tblManJobClosePrj: lngID is the key, strStage must be present,
 * and each string column holds at most 50 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Remoting.Lifetime;

namespace Palladium.Model.CustomTables
{
    [Table("tblManJobClosePrj")]
    public class tblManJobClosePrj
    {
        [StringLength(50)]
        public string strJBDocID { get; set; }
        public long lngJBID { get; set; }
        [StringLength(50)]
        public string strProjNumber { get; set; }
        [Key]
        public long lngID { get; set; }
        /// <summary>
        /// Required fails validation when the stage is null.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string strStage { get; set; }
    }
}
