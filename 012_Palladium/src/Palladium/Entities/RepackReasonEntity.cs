/*
 * Holds a repack reason code and description for data-annotation validation. Both must be
 * non-empty, the code at most 10 characters and the description at most 30. The setters do not
 * enforce these limits; they apply only where the annotations are evaluated.
 */
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    public class RepackReasonEntity : BaseEntity
    {
        /// <summary>
        /// Gets or sets the ID
        /// </summary>
        public long ID { get; set; }


        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter a Repack Reason Code.")]
        [StringLength(10, ErrorMessage = "Repack Reason Codes can only have 10 characters.")]
        [Display(Name = "Repack Reason Code")]
        public string RepackagingReasonCode { get; set; }

        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter a Repack Reason Description.")]
        [StringLength(30, ErrorMessage = "Repack Reason Descriptions can only have 30 characters.")]
        [Display(Name = "Repack Reason Description")]
        public string RepackagingReasonDesc { get; set; }

        public bool Inactive { get; set; }
    }
}
