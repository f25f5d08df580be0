/*
 * Entity Framework entity holding one row per user name: 28 three-character strings, one per
 * document kind named by each property, plus a navigation to that user's tblUser row. Each string
 * column is capped at three characters and marked Required, so EF validation rejects nulls, empty
 * strings and longer values. Adding another document kind means adding another property with the
 * same pair of attributes and a matching column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    public class tblUsersDoc
    {
        /// <summary>
        /// strUserName alone is the key, so a user has at most one row here. Its 20-character limit
        /// matches strUserName in tblUsersSet.
        /// </summary>
        [Key]
        [StringLength(20)]
        public string strUserName { get; set; }

        /// <summary>
        /// Required on a string also rejects the empty string by default, so every one of these
        /// columns needs a one- to three-character value before a row can be saved.
        /// </summary>
        [Required]
        [StringLength(3)]
        public string strInvNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strSONumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strQuoteNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strPINumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strPONumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strRCNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strDPNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strJENumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strCNNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strDNNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strRQNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strQuSysNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strGRVNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strTKNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strSHNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strMSNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strCRNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strRFQNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strPSNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strDANumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strWONumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strJBNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strWPNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strIWONumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strPYNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strCBNumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strPRONumber { get; set; }

        [Required]
        [StringLength(3)]
        public string strBMNumber { get; set; }

        /// <summary>
        /// Virtual lets EF6 load the related tblUser lazily through a proxy when lazy loading and
        /// proxy creation are enabled. Otherwise it stays null until Include or an explicit load
        /// fills it.
        /// </summary>
        public virtual tblUser tblUser { get; set; }
    }
}
