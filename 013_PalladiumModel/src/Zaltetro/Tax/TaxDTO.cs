/*
 * Holds one tax definition whose JSON keys Newtonsoft fixes in camelCase, with Name required and 1
 * to 255 characters long when validated.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Model.Zaltetro.Tax
{
    public class TaxDTO
    {
        [JsonProperty("rate")]
        public Decimal? Rate { get; set; }

        [JsonProperty("name")]
        [Required]
        [StringLength(255, MinimumLength = 1)]
        public String Name { get; set; }

        [JsonProperty("taxCode")]
        public String TaxCode { get; set; }

        [JsonProperty("canApplyToExpenses")]
        public Boolean? CanApplyToExpenses { get; set; }

        [JsonProperty("canApplyToRevenue")]
        public Boolean? CanApplyToRevenue { get; set; }

        /// <summary>
        /// Has no JsonProperty, so Newtonsoft uses the name ExtName.
        /// </summary>
        public String ExtName { get; set; }
    }
}
