/*
 * Holds bank entries with a name, bank id, manual flag and country ISO code; by convention the
 * database generates the int key Id.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class tblYodleeBanks
    {
        [Key]
        public int Id { get; set; }
        public string BankName { get; set; }
        public string BankId { get; set; }
        public bool IsManual { get; set; }
        public string CountryISOCode { get; set; }
    }
}
