/*
 * Holds a requisition reason code, its description and an inactive flag. Like the repack reason
 * entity, it uses plain properties checked by data annotations rather than in setters.
 */
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    public class RequisitionReasonEntity : BaseEntity
    {
        /// <summary>
        /// Gets or sets the ID
        /// </summary>
        public long ID { get; set; }

        #region Requisition Reason Code
        /// <summary>
        /// With AllowEmptyStrings = false, an empty string fails Required just as null does.
        /// StringLength caps the code at 10, so an 11-character code is rejected when validated.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter a Requisition Reason Code.")]
        [StringLength(10, ErrorMessage = "Requisition Reason Codes can only have 10 characters.")]
        [Display(Name = "Requisition Reason Code")]
        public string RequisitionReasonCode { get; set; }
        #endregion

        #region Requisition Reason Description
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter a Requisition Reason Description.")]
        [StringLength(30, ErrorMessage = "Requisition Reason Descriptions can only have 30 characters.")]
        [Display(Name = "Requisition Reason Description")]
        public string RequisitionReasonDesc { get; set; }
        #endregion
        public bool Inactive { get; set; }
    }
}
