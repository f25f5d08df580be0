namespace MELRONIX.Domain.Models.AccountsPayable.Processing;

/// <summary>
/// Represents the data structure of AP validation options loaded from
/// the options table in the company database
/// </summary>
public class APValidationOptions
{
    /// <summary>
    /// Field to save the AP Ref require index value of corresponding option selected
    /// </summary>
    public int APRefReq { get; set; }

    /// <summary>
    /// Field to save the AP Dept require index value of corresponding option selected
    /// </summary>
    public int PDepartmentReq { get; set; }

    /// <summary>
    /// Field to save the AP Check Reference index value of the corresponding option selected
    /// </summary>
    public int APRefChk { get; set; }
}
