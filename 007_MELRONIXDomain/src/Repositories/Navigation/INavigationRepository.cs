using MELRONIX.Domain.Models.Navigation;

namespace MELRONIX.Domain.Repositories.Navigation;

/// <summary>
/// Defines data access operations for application navigation lookup data.
/// </summary>
public interface INavigationRepository
{
    /// <summary>
    /// Retrieves navigation items available within the current access context.
    /// </summary>
    /// <returns>A task containing the resolved collection of navigation items.</returns>
    Task<IReadOnlyList<NavigationItem>> GetItemsAsync();

    /// <summary>
    /// Retrieves the navigation groups associated with navigation items.
    /// </summary>
    /// <returns>A task containing the resolved collection of navigation groups.</returns>
    Task<IReadOnlyList<NavigationGroup>> GetGroupsAsync();

    /// <summary>
    /// Retrieves the navigation tabs associated with navigation groups.
    /// </summary>
    /// <returns>A task containing the resolved collection of navigation tabs.</returns>
    Task<IReadOnlyList<NavigationTab>> GetTabsAsync();
}
