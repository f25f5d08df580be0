namespace MELRONIX.Domain.Models.Navigation;

/// <summary>
/// Represents the data structure of the navigation grouping eg. General Ledger
/// </summary>
public class NavigationGroup
{
    /// <summary>
    /// key of the grouping
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// the grouping's name
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// description of the grouping's name
    /// </summary>
    public string Description { get; set; }
}
