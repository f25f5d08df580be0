namespace MELRONIX.Application.DTOs.Responses.Navigation.Navigation;

/// <summary>
/// One menu or report entry, placed by ModuleId, TabId and GroupId.
/// </summary>
public class NavigationItemDto
{
    public int Id { get; set; }
    public int ModuleId { get; set; }
    public int GroupId { get; set; }
    public int TabId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string SubDescription { get; set; }
    public string ItemTooltip { get; set; }
    public string Icon { get; set; }
    public bool IsAccessed { get; set; }
}
