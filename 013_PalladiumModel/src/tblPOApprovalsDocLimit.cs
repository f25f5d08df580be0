/*
 * Maps one row of table tblPOApprovalsDocLimit, pairing a user name of up to 50 characters with an
 * optional decimal limit and a notification preference.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblPOApprovalsDocLimit")]
    public class tblPOApprovalsDocLimit
    {
        public int ID { get; set; }
        [StringLength(50)]
        public string strUserName { get; set; }
        /// <summary>
        /// Nullable, so a row may hold no limit value at all.
        /// </summary>
        public decimal? DocLimitIncl { get; set; }
        [StringLength(50)]
        public string PreferredNotification { get; set; }
    }
}
