namespace MELRONIX.Application.DTOs.Responses.Navigation.Navigation;

/// <summary>
/// A tab of a module; Id is unique only within its ModuleId.
/// </summary>
public class NavigationTabDto
{
    public int Id { get; set; }
    public int ModuleId { get; set; }
    public string Name { get; set; }
    public int TabTypeId { get; set; }
    public string SPName { get; set; }
    public bool IsAccessed { get; set; }
}
