/*
 * Request body for posting a job. Its attributes require a group that is not the all-zero Guid, a
 * name of 1 to 255 characters and at least one workflow form, and they cap the lengths of the text
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

public class ZaltetroJobPostDTO
{
    /// <summary>
    /// Required never fails on a non-nullable Guid, so the pattern on its string form does the
    /// check and rejects the all-zero value.
    /// </summary>
    [Required]
    [RegularExpression("^(?!00000000-0000-0000-0000-000000000000$).*$")]
    public Guid GroupId { get; set; }

    public int? ClientLocationId { get; set; }

    [Required]
    [MinLength(1)]
    [MaxLength(255)]
    public string Name { get; set; }

    [MaxLength(255)]
    public string ClientPurchaseOrderNumber { get; set; }

    [MaxLength(4000)]
    public string Notes { get; set; }

    public List<Palladium.Model.Zaltetro.ZaltetroJobServiceItemDTO> ServiceItems { get; set; }

    [Required]
    public List<int> JobCategoryIds { get; set; } = new List<int>();

    /// <summary>
    /// The empty default list fails MinLength(1), so a post without workflow forms is rejected.
    /// </summary>
    [Required]
    [MinLength(1)]
    public List<Palladium.Model.Zaltetro.ZaltetroJobWorkflowFormDTO> WorkflowForms { get; set; }
        = new List<Palladium.Model.Zaltetro.ZaltetroJobWorkflowFormDTO>();

    public List<int> ReactiveMaintenance { get; set; }
}
