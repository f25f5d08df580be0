using System;

namespace MELRONIX.Domain.Models.Common.AutoComplete;

/// <summary>
/// Represents the data of the auto complete
/// </summary>
public class AutoCompleteModel
{
    /// <summary>
    /// the field in the screen that this autocomplete is for. This is meant to represent the screen that the autocomplete is for, not the entire system
    /// </summary>
    public byte Field { get; set; }

    /// <summary>
    /// the value of the autocomplete
    /// </summary>
    public string Value { get; set; }

    /// <summary>
    /// the module number of the module that this autocomplete is for
    /// </summary>
    public byte Module { get; set; }

    /// <summary>
    /// rowupdated
    /// </summary>
    public DateTime? RowUpdated { get; set; }
}
