namespace MELRONIX.Domain.Models.AccountsReceivable.Shared;

/// <summary>Represents the ARValidationOptions component.
/// </summary>
public class ARValidationOptions
{
    /// <summary>Gets or sets the RefReq.
    /// </summary>
    public int RefReq { get; set; }

    /// <summary>Gets or sets the RDepartmentReq.
    /// </summary>
    public int RDepartmentReq { get; set; }

    /// <summary>Gets or sets the RefChk.
    /// </summary>
    public int RefChk { get; set; }
}
