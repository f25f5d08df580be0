/*
 * Entity Framework entity for account set rows: six columns form a composite key and two nullable
 * string columns sit outside it. All the intGL columns are strings of up to 60 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    public class tblUtilityAccountSet
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(40)]
        public string strAcctSet { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(200)]
        public string strDesc { get; set; }

        [Key]
        [Column(Order = 2)]
        public bool blnService { get; set; }

        [StringLength(60)]
        public string intGLAsset { get; set; }

        /// <summary>
        /// EF6 needs Column Order on every part of a multi-column key to fix its order. Rows that
        /// differ in any of the six key columns, including strDesc or blnService, count as
        /// different entities.
        /// </summary>
        [Key]
        [Column(Order = 3)]
        [StringLength(60)]
        public string intGLRevenue { get; set; }

        [Key]
        [Column(Order = 4)]
        [StringLength(60)]
        public string intGLExpCOGS { get; set; }

        [StringLength(60)]
        public string intGLVariance { get; set; }

        [Key]
        [Column(Order = 5)]
        [StringLength(40)]
        public string strAcctSetNew { get; set; }
    }
}
