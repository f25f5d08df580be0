/*
 * Holds a customer category code and a 30-character description keyed by an integer, and with no
 * Table attribute Entity Framework chooses the table name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public class tblUtilityPervCustomerCategory
    {
        public short? CCCode { get; set; }

        [StringLength(30)]
        public string CCDesc { get; set; }

        [Key]
        public int UtilityPervCustomerCategoriesID { get; set; }
    }
}
