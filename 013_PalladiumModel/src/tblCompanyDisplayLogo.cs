/*
 * Entity Framework entity that stores one display-logo flag per 50-character key, with no
 * navigation property to any other entity.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;

    [Table("tblCompanyDisplayLogo")]
    public class tblCompanyDisplayLogo
    {
        [Key]
        [StringLength(50)]
        public string strKey { get; set; }

        public bool blnDisplayLogo { get; set; }
    }
}
