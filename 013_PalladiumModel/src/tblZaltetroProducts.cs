using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// Links a Obberen part number to a Zaltetro product, storing the prices sent with it.
    /// </summary>
    [Table("tblZaltetroProducts")]
    public class tblZaltetroProducts
    {
        [Key]
        public Guid Id { get; set; }

        [Required]
        public string ObberenPartNumberId { get; set; }

        /// <summary>
        /// Required on an int never fails; an unset value saves as 0.
        /// </summary>
        [Required]
        public int ZaltetroProductId { get; set; }

        /// <summary>
        /// Selling price of the item
        /// </summary>
        public decimal SellingPrice { get; set; }

        /// <summary>
        /// Cost price of the item
        /// </summary>
        public decimal CostPrice { get; set; }
    }
}
